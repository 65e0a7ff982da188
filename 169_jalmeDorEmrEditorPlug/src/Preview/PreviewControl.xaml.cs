/*
 * Shows a print preview of an editor document held as XAML and prints it in full, by a page range,
 * or as a continuation from a point the user marks on a page. The XAML is parsed into a
 * FlowDocument, with MarkDelete content removed when the clean checkbox is ticked. The viewer
 * shows the XPS document built from the PageInfo chosen for that mode. Marks are translucent or
 * white rectangles added straight into each FixedPage and tracked per page in dicMarksTop and
 * dicMarksBottom; mouse handlers size them and the print methods read them back. Callers set
 * StrXaml, Document, PageInfoClean and PageInfoNotClean before the control loads, because
 * Window_Loaded builds the preview only when Document is not null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Printing;
using System.Windows.Xps;
using System.Windows.Markup;
using jalmeDor.EmrEditor.Core;
using System.Windows.Xps.Packaging;
using System.Windows.Controls.Primitives;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.Plug.PrintPreview;
using System.Text.RegularExpressions;

namespace jalmeDor.EmrEditor.Plug.Preview
{
    public partial class PreviewControl : UserControl
    {

        #region Local Member
        /// <summary>
        /// Replaced by showDoc with the freshly parsed XAML; the viewer shows the XPS pages
        /// instead, and this document only supplies PagePadding to the print calls.
        /// </summary>
        private FlowDocument document;
        private double headerHeight;
        private double footerHeight;
        /// <summary>
        /// Raw XAML of the record; the non-clean path of clean writes the source-stripped text back
        /// here, so the getter returns the stripped form afterwards.
        /// </summary>
        string strXaml;

        /// <summary>
        /// Cleaned XAML, built only while empty and then reused by every later clean-mode showDoc,
        /// so later changes to StrXaml do not reach it.
        /// </summary>
        private string strXamlClean;
        CommandBase printCommand;

        #region 续打设置
        /// <summary>
        /// True while the start-position toggle is checked; mouse-down then routes to
        /// m_mthSetPrintStartPositonMark.
        /// </summary>
        private bool blnStartSetPrintPosition = false;
        /// <summary>
        /// True while the print-area toggle is checked; it drives both m_mthSetPrintRectMark and
        /// the two-click area branch of viewer_MouseLeftButtonDown.
        /// </summary>
        private bool blnStartSetPrintRect = false;
        /// <summary>
        /// The two-click area uses these as a pair: the first click sets blnSetStartPoint, the
        /// second sets blnSetEndPoint, and both are cleared once the rectangle is drawn.
        /// </summary>
        private bool blnSetStartPoint = false;
        private bool blnSetEndPoint = false;
        /// <summary>
        /// True from a drag-starting mouse-down until mouse-up; while set, viewer_PreviewMouseMove
        /// reshapes the marks on m_objCurrentPage.
        /// </summary>
        private bool blnSettingPrintRect = false;
        /// <summary>
        /// Anchor of the current drag or first click, in the coordinates of the page it was taken
        /// on.
        /// </summary>
        private Point m_ptStartSettingPrint = new Point();
        /// <summary>
        /// 存储设置续打起始位置的矩形
        /// </summary>
        Dictionary<FixedPage, Rectangle> dicMarksTop = new Dictionary<FixedPage, Rectangle>();
        /// <summary>
        /// 存储设置续打起始位置的矩形
        /// </summary>
        Dictionary<FixedPage, Rectangle> dicMarksBottom = new Dictionary<FixedPage, Rectangle>();
        /// <summary>
        /// Page the current drag or two-click area belongs to; mouse-move and the area drawing
        /// index the mark dictionaries with it.
        /// </summary>
        FixedPage m_objCurrentPage = null;
        /// <summary>
        /// showDoc copies one of the next two into PageInfo according to the clean checkbox, and
        /// printButton_Click reads PageInfo.PageSize to pick paper.
        /// </summary>
        public PageInfo PageInfoNotClean;
        public PageInfo PageInfoClean;
        public PageInfo PageInfo;
        #endregion
        #endregion


        #region 构造函数
        public PreviewControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting this does not clear strXamlClean, so a clean preview built earlier keeps its old
        /// text.
        /// </summary>
        public string StrXaml
        {
            get { return strXaml; }
            set { strXaml = value; }

        }

        /// <summary>
        /// Only a non-null value lets Window_Loaded build the preview; showDoc then overwrites it
        /// with the parsed document.
        /// </summary>
        public FlowDocument Document
        {
            get { return document; }
            set { document = value; }
        }

        public double HeaderHeight
        {
            get { return headerHeight; }
            set { headerHeight = value; }
        }

        public double FooterHeight
        {
            get { return footerHeight; }
            set { footerHeight = value; }
        }


        /// <summary>
        /// 标予续打的起始位置
        /// </summary>
        private void m_mthSetPrintStartPositonMark()
        {

            //先把所有页的续打标记隐藏
            if (!blnStartSetPrintPosition)
            {
                // With the mode off, every existing mark in both dictionaries collapses to height
                // 0 but stays on its page, so it can be reused later. Unchecking the toggle runs
                // this branch.
                if (dicMarksTop != null)
                {
                    foreach (KeyValuePair<FixedPage, Rectangle> kvp in dicMarksTop)
                    {
                        kvp.Value.Height = 0;
                    }
                }
                if (dicMarksBottom != null)
                {
                    foreach (KeyValuePair<FixedPage, Rectangle> kvp in dicMarksBottom)
                    {
                        kvp.Value.Height = 0;
                    }
                }
            }
            else
            {
                // The element under the pointer may be any visual inside a page, so the owning
                // FixedPage is found by walking up the visual tree unless the element is the page
                // itself.
                if (Mouse.DirectlyOver != null)
                {
                    #region

                    UIElement element = Mouse.DirectlyOver as UIElement;
                    FixedPage fixedPage = null;
                    if (element is FixedPage)
                    {
                        fixedPage = element as FixedPage;
                    }
                    else
                    {
                        fixedPage = tryFindParent(element, "FixedPage") as FixedPage;
                    }
                    if (fixedPage != null)
                    {
                        // Alpha 45 of 255 makes the mark a light translucent tint, so the covered
                        // text stays readable in the preview.
                        Brush brushBack = new SolidColorBrush(Color.FromArgb(45, 25, 176, 237));
                        // index starts at PageCount, so every page before the clicked one passes i
                        // < index and is fully covered. Once the clicked page sets index to its
                        // own number, later pages fail the test and get height 0. Example: 4
                        // pages, a click at Y=300 on the second page (i=1) gives full, 300, 0, 0.
                        int index = viewer.Document.DocumentPaginator.PageCount;
                        for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
                        {
                            FixedPage page = viewer.Document.DocumentPaginator.GetPage(i).Visual as FixedPage;
                            Rectangle rectangle=null;
                            // A page gets its top mark once and keeps it; new marks span the page
                            // width and are added as the page's last child so they draw over its
                            // content.
                            if (dicMarksTop.ContainsKey(page))
                                rectangle = dicMarksTop[page];
                            else
                            {
                                rectangle = new Rectangle();
                                rectangle.Width = page.ActualWidth;
                                rectangle.Fill = brushBack;
                                page.Children.Add(rectangle);
                                dicMarksTop[page] = rectangle;
                            }
                            if (page == fixedPage)
                            {
                               Point p = Mouse.GetPosition(page as IInputElement);
                               rectangle.Height = p.Y;
                               index = i;
                            }
                            else 
                            {
                                if (i < index)
                                    rectangle.Height = page.ActualHeight;
                                else
                                    rectangle.Height = 0;
                            }
                        }
                    }

                    #endregion
                }

            }
        }

        /// <summary>
        /// Starts from the whole document, 1 to PageCount, and only ever raises PageFrom; PageTo
        /// stays at the last page. Only bottom marks are read, so top marks set by the
        /// start-position mode alone leave the range unchanged. Example: bottom marks of heights
        /// 1122, 1122 and 0 on three 1122-high pages give PageFrom 3.
        /// </summary>
        private PageRange m_objGetPrintRange()
        {
            PageRange PageRange = new PageRange(1, viewer.Document.DocumentPaginator.PageCount);
            if (dicMarksBottom == null || dicMarksBottom.Count == 0)
                return PageRange;
            else
            {
                int index = 0;
                foreach (KeyValuePair<FixedPage,Rectangle> kvp in dicMarksBottom)
                {
                    index++;
                    // A bottom mark equal to its page's height means the whole page is skipped.
                    // The first entry that does not fill its page becomes PageFrom. The counter is
                    // 1-based and follows dictionary enumeration order, which is taken as page
                    // order. That entry's fill, and its page's top mark, also turn white as a side
                    // effect.
                    if (kvp.Key.ActualHeight == kvp.Value.Height)
                        continue;
                    else
                    {
                        kvp.Value.Fill =Brushes.White;
                        if (dicMarksTop.ContainsKey(kvp.Key))
                            dicMarksTop[kvp.Key].Fill = Brushes.White;
                        PageRange.PageFrom = index;
                        break;
                    }
                }

                return PageRange;
            }
        }

        /// <summary>
        /// 向上查找 父节点
        /// </summary>
        /// <param name="refer">当前节点</param>
        /// <param name="typeName">父节点类型名</param>
        /// <returns>当前节点最近的有类型名称为typeName的父节点</returns>
        private DependencyObject tryFindParent(DependencyObject refer, string typeName)
        {
            // Compares only the runtime type's short name, case-insensitively, so a subclass with
            // another name does not match. The element passed in is never tested itself, which is
            // why callers check for FixedPage first. Returns null when the root is passed without
            // a match.
            DependencyObject parent = VisualTreeHelper.GetParent(refer);

            if (parent != null && string.Compare(parent.GetType().Name, typeName, true) == 0)
            {
                return parent;
            }
            else
            {
                if (parent == null)
                    return null;
                else
                    return tryFindParent(parent, typeName);
            }
        }

        /// <summary>
        /// 续打
        /// </summary>
        private void printOffset()
        {
            // Any bottom mark with a non-zero height counts as a set start. Unchecking either mark
            // toggle collapses all marks to 0, so continuation printing works only while marks are
            // still shown.
            bool blnHasSetStart = false;

            if (dicMarksBottom != null)
            {
                foreach (KeyValuePair<FixedPage, Rectangle> kvp in dicMarksBottom)
                {
                    if (kvp.Value.Height != 0)
                    {
                        blnHasSetStart = true;
                        break;
                    }
                }
            }

            if (!blnHasSetStart)
            {
                MessageBox.Show("还没有设置续打起始位置,\r\n请点击下方工具栏中的\"续打设置\"按钮,再在文档中点击续打的起始位置,设置好续打位置后,再进行续打.");
                return;
            }
            // The dialog opens preset to the range from m_objGetPrintRange, and MaxPage caps what
            // the user can type at the document's page count.
            PrintDialog dialog = new PrintDialog();
            dialog.UserPageRangeEnabled = true;
            dialog.PageRangeSelection = PageRangeSelection.UserPages;
            dialog.PageRange =this.m_objGetPrintRange();
            dialog.MaxPage = (uint)viewer.Document.DocumentPaginator.PageCount;
            if (dialog.ShowDialog().GetValueOrDefault())
            {
                // In landscape the media size is replaced by the printable area the dialog reports
                // for the chosen printer and orientation.
                if (dialog.PrintTicket.PageOrientation == PageOrientation.Landscape)
                {
                    dialog.PrintTicket.PageMediaSize = new PageMediaSize(dialog.PrintableAreaWidth, dialog.PrintableAreaHeight);
                }
                PrintDialogWithPageRange dialogWp = new PrintDialogWithPageRange();
                // The dialog itself is handed over with the viewer's paginator, so its range and
                // ticket travel with it; the margins come from the parsed document's PagePadding.
                dialogWp.PrintDocument(dialog, viewer.Document.DocumentPaginator, "电子病历4.0", document.PagePadding);
            }
            // m_objGetPrintRange turns the start page's top mark white; this restores the
            // translucent fill on every top mark, whether the dialog was accepted or cancelled.
            Brush brshBack = new SolidColorBrush(Color.FromArgb(45, 25, 176, 237));
            foreach (KeyValuePair<FixedPage, Rectangle> kv in dicMarksTop)
            {
                kv.Value.Fill = brshBack;
            }
        }

        /// <summary>
        /// 标记续打矩形区域
        /// </summary>
        private void m_mthSetPrintRectMark()
        {

            //先把所有页的续打标记隐藏
            if (!blnStartSetPrintRect)
            {
                // Same as in the start-position mode: turning the area mode off hides all marks of
                // both kinds without removing them.
                if (dicMarksTop != null)
                {
                    foreach (KeyValuePair<FixedPage, Rectangle> kvp in dicMarksTop)
                    {
                        kvp.Value.Height = 0;
                    }
                }
                if (dicMarksBottom != null)
                {
                    foreach (KeyValuePair<FixedPage, Rectangle> kvp in dicMarksBottom)
                    {
                        kvp.Value.Height = 0;
                    }
                }
            }
            else
            {
                if (Mouse.DirectlyOver != null)
                {
                    #region

                    UIElement element = Mouse.DirectlyOver as UIElement;
                    FixedPage fixedPage = null;
                    if (element is FixedPage)
                    {
                        fixedPage = element as FixedPage;
                    }
                    else
                    {
                        fixedPage = tryFindParent(element, "FixedPage") as FixedPage;
                    }

                    if (fixedPage != null)
                    {
                        
                        // Starts a drag. Capturing the mouse on the viewer keeps move events
                        // coming when the pointer leaves the page, and
                        // viewer_PreviewMouseLeftButtonUp releases it.
                        m_objCurrentPage = fixedPage;
                        viewer.CaptureMouse();
                        m_ptStartSettingPrint = Mouse.GetPosition(fixedPage as IInputElement);
                        blnSettingPrintRect = true;
                        
                        Brush brushBack = new SolidColorBrush(Color.FromArgb(45, 25, 176, 237));
                        // Each page gets both a top and a bottom mark if it lacks one. Every page
                        // except the clicked one is fully covered by its bottom mark, with its
                        // margin reset to 0. On the clicked page only the top mark is set here, to
                        // the click's Y; its bottom mark is shaped by viewer_PreviewMouseMove
                        // during the drag.
                        int index = viewer.Document.DocumentPaginator.PageCount;
                        for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
                        {
                            FixedPage page = viewer.Document.DocumentPaginator.GetPage(i).Visual as FixedPage;

                            Rectangle rectangleBottom = null;
                            if (dicMarksBottom.ContainsKey(page))
                                rectangleBottom = dicMarksBottom[page];
                            else
                            {
                                rectangleBottom = new Rectangle();
                                rectangleBottom.Width = page.ActualWidth ;
                                rectangleBottom.Fill = brushBack;
                                page.Children.Add(rectangleBottom);
                                dicMarksBottom[page] = rectangleBottom;
                            }
                            if (!dicMarksTop.ContainsKey(page))
                            {
                                Rectangle rectangleTop =new Rectangle();
                                rectangleTop.Width = page.ActualWidth;
                                rectangleTop.Fill = brushBack;
                                page.Children.Add(rectangleTop);
                                dicMarksTop[page] =rectangleTop;
                            }
                           
                            
                            if (page == fixedPage)
                            {
                                
                                Point p = Mouse.GetPosition(page as IInputElement);
                                index = i;
                                dicMarksTop[page].Height = p.Y;
                            }
                            else
                            {
                                rectangleBottom.Margin = new Thickness(0); ;
                                     rectangleBottom.Height = page.ActualHeight;
                            }
                        }
                    }

                    #endregion
                }

            }
        }

        /// <summary>
        /// 对页面内容剪切处理（去掉湿打部分）
        /// </summary>
        private FlowDocument clean(bool p_blnIsCleanPrint)
        {
            // In clean mode the first regex removes runs of adjacent MarkDelete elements together
            // with an optional opening Paragraph tag before them and closing tag after them. If
            // both tags were captured the whole paragraph goes. Otherwise the captured tag is put
            // back so the tags stay balanced. Example:
            // <Paragraph><MarkDelete>a</MarkDelete><Run>b</Run></Paragraph> keeps <Paragraph> and
            // the Run. Without RegexOptions.Singleline the dot stops at line breaks, so only
            // MarkDelete content on one line is matched.
            FlowDocument flowDoc;
            if (p_blnIsCleanPrint)
            {
                if (string.IsNullOrEmpty(strXamlClean))
                {
                    Regex r = new Regex(@"(<[^>]*Paragraph[^>]*>)?(<MarkDelete[^>]*>(?:(?!<[^>]*\/MarkDelete>).)+?<\/MarkDelete>)+(<\/[^>]*Paragraph[^>]*>)?");
                    strXamlClean = r.Replace(strXaml, delegate(Match m)
                    {
                        if (!string.IsNullOrEmpty(m.Groups[1].Value) && !string.IsNullOrEmpty(m.Groups[3].Value))
                            return string.Empty;
                        else
                            return string.Format("{0}{1}", m.Groups[1].Value, m.Groups[3].Value);
                    });

                    // Removes any MarkDelete element the first pass left, without touching
                    // paragraph tags.
                    r = new Regex(@"<MarkDelete[^>]*>(?:(?!<[^>]*\/MarkDelete>).)+?<\/MarkDelete>");
                    strXamlClean = r.Replace(strXamlClean, string.Empty);

                    strXamlClean = removeSoueceNode(strXamlClean);
                }
                // The as cast gives null when the parsed root is not a FlowDocument, and showDoc
                // dereferences the result straight away.
                flowDoc = System.Windows.Markup.XamlReader.Parse(strXamlClean) as FlowDocument;
            }
            else
            {
                strXaml = removeSoueceNode(strXaml);
                flowDoc = System.Windows.Markup.XamlReader.Parse(strXaml) as FlowDocument;
            }
            return flowDoc;
        }

        /// <summary>
        /// 去掉打印内容中的Source的节点,解决内存溢出的问题
        /// </summary>
        private string removeSoueceNode(string strXaml)
        {
            // Drops whole EquationEditor.Source and ctlImageEx.Source property elements, each up
            // to its first matching close tag; per its summary this keeps memory down when
            // printing. Null or empty input is returned as it is.
            if (!string.IsNullOrEmpty(strXaml))
            {
                Regex reg = new Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*ctlImageEx\.Source[^>]*>(?:(?!<\/[^>]*ctlImageEx\.Source[^>]*>).)+?<\/[^>]*ctlImageEx\.Source>)");
                return reg.Replace(strXaml, string.Empty);
            }
            return strXaml;
        }

        /// <summary>
        /// 去掉修改模式下加入的Add标记及其内容
        /// </summary>
        private static string DeleteMark(string strXaml)
        {
            // Removes each MarkAdd element with its content; (\w|\W) matches any character
            // including line breaks, and the lazy quantifier stops at the first closing MarkAdd
            // tag.
            if (!string.IsNullOrEmpty(strXaml))
            {
                Regex reg = new Regex(@"<MarkAdd([^>])*>(\w|\W)*?</MarkAdd([^>])*>");
                return reg.Replace(strXaml, string.Empty);
            }
            return strXaml;
        }

        /// <summary>
        /// 显示文档
        /// </summary>
        private void showDoc()
        {
            // Setting ColumnWidth to the page width limits the flow document to one column per
            // page.
            document = clean(ckbIsClean.IsChecked.Value);
            document.IsEnabled = false;
            document.ColumnWidth = document.PageWidth; 
            if (ckbIsClean.IsChecked.Value)
                PageInfo = PageInfoClean;
            else
                PageInfo = PageInfoNotClean;
            // The old marks are children of the old pages, so the dictionaries are emptied before
            // the viewer gets new pages; fresh marks are created on first use.
            dicMarksTop.Clear();
            dicMarksBottom.Clear();
            // The viewer shows the fixed pages built from the chosen PageInfo, not the
            // FlowDocument parsed above.
            viewer.Document = jalmeDor.EmrEditor.Elements.XamlHelper.ConvertToXpsDocument(PageInfo).GetFixedDocumentSequence();
            m_mthInitPageCount();
        }

        //初始化打印页数
        private void m_mthInitPageCount()
        {
            // The toolbar and its page combo live inside control templates, so they are looked up
            // by name and the method does nothing if either is absent. Selecting index 0 raises
            // SelectionChanged, which jumps to page 1 once m_mthInitGotoPageHandle has wired it.
            ContentControl dp = viewer.Template.FindName("PART_Toolbar", viewer) as ContentControl;
            if (dp == null) return;

            ComboBox cmbPages = dp.Template.FindName("PagesCombobox", dp) as ComboBox;
            if (cmbPages == null) return;

            cmbPages.Items.Clear();
            for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
            {
                cmbPages.Items.Add(i + 1);
            }
            cmbPages.SelectedIndex = 0;
        }
        /// <summary>
        /// 初始化按钮事件
        /// </summary>
        private void m_mthInitGotoPageHandle()
        {
            // Looks up the toolbar parts by template name; if the page combo is absent it returns
            // before any button is wired. The print-select toggle is also stored in a field.
            ContentControl dp = viewer.Template.FindName("PART_Toolbar", viewer) as ContentControl;
            if (dp == null) return;
            Button btnPrevButton = dp.Template.FindName("PrevButton", dp) as Button;
            Button btnNextButton = dp.Template.FindName("NextButton", dp) as Button;
            ComboBox cmbPages = dp.Template.FindName("PagesCombobox", dp) as ComboBox;
            ToggleButton btnPrintStartPositionButton = dp.Template.FindName("PrintStartPositionButton", dp) as ToggleButton;
            btnPrintSelcectPrintButton = dp.Template.FindName("PrintSelcectPrintButton", dp) as ToggleButton;
            ToggleButton btnPrintRectButton = dp.Template.FindName("PrintRectButton", dp) as ToggleButton;
            if (cmbPages == null) return;
            if (viewer.Document != null)
            {
                cmbPages.Items.Clear();
                for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
                {
                    cmbPages.Items.Add(i + 1);
                }
                cmbPages.SelectedIndex = 0;
            }
            if (btnPrevButton != null)
            {
                btnPrevButton.Click -= (o, e) => { };
                btnPrevButton.Click += (o, e) =>
                    {
                        if (cmbPages.SelectedIndex > 0)
                            cmbPages.SelectedIndex--;
                    };
            }
            if (btnNextButton != null)
            {
                btnNextButton.Click -= (o, e) => { };
                btnNextButton.Click += (o, e) =>
                    {
                        if (cmbPages.SelectedIndex < cmbPages.Items.Count - 1)
                            cmbPages.SelectedIndex++;
                    };
            }
            if (cmbPages != null)
            {
                cmbPages.SelectionChanged -= (o, e) => { };
                cmbPages.SelectionChanged += (o, e) =>
                    {
                        // Combo items are 1-based page numbers, so index+1 is the page number
                        // GoToPage expects; the prev/next buttons are then enabled only where a
                        // move is possible.
                        viewer.GoToPage(cmbPages.SelectedIndex+1);

                        btnNextButton.IsEnabled = cmbPages.SelectedIndex < cmbPages.Items.Count - 1;
                        btnPrevButton.IsEnabled = cmbPages.SelectedIndex > 0;
                    };
            }
            #region
            if (btnPrintStartPositionButton != null)
            {
                // The start-position and print-area toggles exclude each other. Checking one
                // unchecks the other, whose Unchecked handler clears its flag and calls its mark
                // method, which hides every mark.
                btnPrintStartPositionButton.Checked += (o, e) =>
                    {
                        blnStartSetPrintPosition = true;
                        if (btnPrintRectButton != null)
                            btnPrintRectButton.IsChecked = false;

                    };
                btnPrintStartPositionButton.Unchecked += (o, e) =>
                {
                    blnStartSetPrintPosition = false;
                    m_mthSetPrintStartPositonMark();
                };
            }

            if (btnPrintSelcectPrintButton != null)
            {
                // Select-print mode draws a red and a green horizontal line in row 1 of LayoutRoot
                // above the viewer. Each check creates new lines, replacing the previous ones in
                // the fields, and Window_MouseMove moves them with the pointer.
                btnPrintSelcectPrintButton.Checked += (o, e) =>
                {
                    IsSelectPrint = true;
                    myLine1 = new Line();
                    myLine1.Stroke = new SolidColorBrush(Colors.Red);
                    myLine1.StrokeThickness = 2;
                    myLine1.X1 = 0;
                    myLine1.Y1 = 0;
                    myLine1.X2 = viewer.ActualWidth - 20;
                    myLine1.Y2 = 0;
                    myLine1.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    myLine1.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                     LayoutRoot.Children.Add(myLine1);
                    BringToFront(myLine1);
                    Grid.SetRow(myLine1, 1);

                    myLine2 = new Line();
                    myLine2.Stroke = new SolidColorBrush(Colors.Green);
                    myLine2.StrokeThickness = 2;
                    myLine2.X1 = 0;
                    myLine2.Y1 = 0;
                    myLine2.X2 = viewer.ActualWidth - 20;
                    myLine2.Y2 = 0;
                    myLine2.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    myLine2.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                    LayoutRoot.Children.Add(myLine2);
                    BringToFront(myLine2);
                    Grid.SetRow(myLine2, 1);

                };
                // Removes the lines from the layout; the clicked page stored in m_intCurrentPage
                // stays and still sets the range in printButton_Click.
                btnPrintSelcectPrintButton.Unchecked += (o, e) =>
                {
                    IsSelectPrint = false;
                    LayoutRoot.Children.Remove(myLine1);
                    LayoutRoot.Children.Remove(myLine2);
                };
            }

            if (btnPrintRectButton != null)
            {
                btnPrintRectButton.Checked += (o, e) =>
                    {
                        blnStartSetPrintRect = true;
                        if (btnPrintStartPositionButton != null)
                            btnPrintStartPositionButton.IsChecked = false;
                    };
                btnPrintRectButton.Unchecked += (o, e) =>
                    {
                        blnStartSetPrintRect = false;
                        m_mthSetPrintRectMark();
                    };
            }
            #endregion

        }

        /// <summary>
        /// The start-position mode is tested first; the toggles keep both flags from being true
        /// together.
        /// </summary>
        private void viewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (blnStartSetPrintPosition)
                m_mthSetPrintStartPositonMark();
            else if (blnStartSetPrintRect)
                m_mthSetPrintRectMark();
        }
        ToggleButton btnPrintSelcectPrintButton = null;

        /// <summary>
        /// Second click of a two-click area, in the coordinates of the page it was taken on.
        /// </summary>
        Point pEnd = new Point();
        #endregion



        /// <summary>
        /// Ends any drag and lets the viewer take input normally again.
        /// </summary>
        private void viewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            blnSettingPrintRect = false;
            viewer.ReleaseMouseCapture();
            viewer.IsEnabled = true;
        }

        private void viewer_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Needs a prior mouse-down that created both marks for m_objCurrentPage, as the
            // dictionary indexers below expect them. The drag start and pointer are sorted so
            // ptStart is the upper point. The top mark covers 0 to ptStart.Y, and the bottom mark
            // covers ptEnd.Y to the page bottom, leaving an open band between them. Example: start
            // Y=200, pointer Y=120 on a 1000-high page gives top 120, bottom margin 200, bottom
            // height 800.
            if (blnSettingPrintRect && m_objCurrentPage != null)
            {
                Point ptPos = Mouse.GetPosition(m_objCurrentPage as IInputElement);
                Point ptStart = m_ptStartSettingPrint;
                Point ptEnd = ptPos;
                if (ptPos.X < m_ptStartSettingPrint.X)
                {
                    ptStart.X = ptPos.X;
                    ptEnd.X = m_ptStartSettingPrint.X;
                }
                if (ptPos.Y < m_ptStartSettingPrint.Y)
                {
                    ptStart.Y = ptPos.Y;
                    ptEnd.Y = m_ptStartSettingPrint.Y;
                }
                // The checks skip negative and NaN positions when the captured pointer moves above
                // or below the page, so heights and margins never go negative.
                if (!double.IsNaN(ptStart.Y) && ptStart.Y >= 0) dicMarksTop[m_objCurrentPage].Height = ptStart.Y;
                if (ptEnd.Y >= 0) dicMarksBottom[m_objCurrentPage].Margin = new Thickness(0, ptEnd.Y, 0, 0);
                if ((m_objCurrentPage.ActualHeight - ptEnd.Y) >= 0) dicMarksBottom[m_objCurrentPage].Height = m_objCurrentPage.ActualHeight - ptEnd.Y;
            }
        }

        private void printButton_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog dialog = new PrintDialog();
            dialog.UserPageRangeEnabled = true;// 是否允许选择范围

            // After a click in select-print mode the range is preset from the clicked page, stored
            // 0-based, to the last page.
            if (IsSelectPrint)
            {
                dialog.PageRangeSelection = PageRangeSelection.UserPages;
                dialog.PageRange = new PageRange(m_intCurrentPage + 1, viewer.Document.DocumentPaginator.PageCount);
                dialog.UserPageRangeEnabled = true;// 是否允许选择范围
            }

 

             // The default printer's paper list is searched for a size within 2 device-independent
             // units of PageInfo.PageSize, first as is and then with width and height swapped,
             // which marks it as landscape. Example: a 800x1100 page matches 799x1101 upright and
             // 1100x800 as landscape. The swapped test runs only for sizes whose height did not
             // match.
             PrintQueue printServer = System.Printing.LocalPrintServer.GetDefaultPrintQueue() ;
            bool blnHasSetSize = false;
            bool blnIsLandscape = false;
            PageMediaSize pageMediaSizeMatch = null;
            if (printServer != null)
            {
                Size pgSize = PageInfo.PageSize;

                // A Size structure that indicates the width and height of the printed image on the page, in device-independent pixels. 
                ReadOnlyCollection<PageMediaSize> pageMediaSizes = printServer.GetPrintCapabilities().PageMediaSizeCapability;
                foreach (PageMediaSize pSize in pageMediaSizes)
                {
                    if (pgSize.Height <= (pSize.Height + 2) &&
                        pgSize.Height >= (pSize.Height - 2))
                    {
                        if (pgSize.Width <= (pSize.Width + 2) &&
                            pgSize.Width >= (pSize.Width - 2))
                        {
                            pageMediaSizeMatch = pSize;
                            blnHasSetSize = true;

                            break;
                        }
                    }
                    else if (pgSize.Width <= pSize.Height + 2 && pgSize.Width >= pSize.Height - 2 &&
                        pgSize.Height <= pSize.Width + 2 && pgSize.Height >= pSize.Width - 2)
                    {
                        pageMediaSizeMatch = pSize;
                        blnHasSetSize = true;
                        blnIsLandscape = true;
                        break;
                    }
                }

            }
            // A matched paper size, and landscape if found swapped, overrides what the user picked
            // in the dialog.
            if (dialog.ShowDialog().GetValueOrDefault())
            {
                if (blnHasSetSize)
                {
                    dialog.PrintTicket.PageMediaSize = pageMediaSizeMatch;
                    if (blnIsLandscape)
                        dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;
                }
                XpsDocumentWriter writer = PrintQueue.CreateXpsDocumentWriter(dialog.PrintQueue);
                if (dialog.PrintTicket.PageOrientation == PageOrientation.Landscape)
                {
                }
                // Both branches print through PrintDialogWithPageRange with the same dialog. A
                // range is rejected with a message when PageFrom lies outside 1..PageCount or
                // PageTo is below 1 or above PageCount; for example, 2-7 on a 5-page document.
                if (dialog.PageRangeSelection == PageRangeSelection.AllPages)
                {
                    PrintDialogWithPageRange dialogWp = new PrintDialogWithPageRange();
                    dialogWp.PrintDocument(dialog, viewer.Document.DocumentPaginator, "电子病历4.0",document .PagePadding);
                }
                else
                {
                    if (!(dialog.PageRange.PageFrom >= 1 &&
                        dialog.PageRange.PageFrom <= viewer.Document.DocumentPaginator.PageCount &&
                        dialog.PageRange.PageTo >= 1) ||  dialog.PageRange.PageTo > viewer.Document.DocumentPaginator.PageCount)
                    {
                        MessageBox.Show("请输入正确的页码！");
                    }
                    else
                    {
                        PrintDialogWithPageRange dialogWp = new PrintDialogWithPageRange();
                        dialogWp.PrintDocument(dialog, viewer.Document.DocumentPaginator, "电子病历4.0", document.PagePadding);
                    }
                }

            }
        }

        /// <summary>
        /// With a default printer it prints every page at once with no dialog; only without one is
        /// the user asked to choose.
        /// </summary>
        private void printButton1_Click(object sender, RoutedEventArgs e)
        {
            LocalPrintServer printServer = new LocalPrintServer();
            PrintQueue defaultQueue = System.Printing.LocalPrintServer.GetDefaultPrintQueue();  
            PrintDialog dialog = new PrintDialog();
            if (defaultQueue != null)
            {
                dialog.PrintQueue = defaultQueue;
                dialog.PrintDocument(viewer.Document.DocumentPaginator, "jalmeDor Emr");
            }
            else
            {
                if (dialog.ShowDialog() == true)
                {
                     // Show the dialog that asks the user to choose a printer and specify print options.
                     dialog.PrintDocument(viewer.Document.DocumentPaginator,
                       "jalmeDor Emr");
                }
            }
        }

        private void printOffsetButton_Click(object sender, RoutedEventArgs e)
        {
            printOffset();
        }
        private void btnsinglepage_Click(object sender, RoutedEventArgs e)
        {
            viewer.FitToMaxPagesAcross(1);
        }

        private void btndbpage_Click(object sender, RoutedEventArgs e)
        {
            viewer.FitToMaxPagesAcross(2);
        }

        /// <summary>
        /// Template parts may not exist before the first layout pass, so layout is forced once and
        /// the lookup retried before giving up.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollViewer s = viewer.Template.FindName("PART_ContentHost", viewer) as ScrollViewer;
            if (s == null)
            {
                this.UpdateLayout();
                s = viewer.Template.FindName("PART_ContentHost", viewer) as ScrollViewer;
                if (s == null) return;
            }
            // Mouse-downs on the content host drive the select-print and two-click area handling
            // in viewer_MouseLeftButtonDown.
            s.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(viewer_MouseLeftButtonDown);

            // The busy indicator is cleared only on this path, so without a Document it stays
            // busy.
            if (document != null)
            {
                document.IsEnabled = false;
                    showDoc();
                    m_mthInitGotoPageHandle();
                    busyIndicator.IsBusy = false;
            }
        }

        private void m_mthLoadDocmentFromPipe()
        {
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Rebuilds the preview when the clean checkbox changes after load; this discards every
            // mark, because showDoc clears both dictionaries.
            if (this.IsLoaded && viewer.IsLoaded)
                showDoc();
        }
        Line myLine1 = new Line();
        Line myLine2 = new Line();
        /// <summary>
        /// Window_MouseMove moves the select-print lines only while this is false.
        /// </summary>
        bool IsClick = false;//如果按下鼠标左键就为真
        bool IsSelectPrint = false;
        /// <summary>
        /// 0-based index of the page clicked in select-print mode; printButton_Click adds 1 to
        /// start the range there.
        /// </summary>
        int m_intCurrentPage = 0;
        private void viewer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each click starts over: both dictionaries are emptied and every Rectangle found
            // under each page is detached from its FixedPage or Panel parent. This includes
            // two-click area rectangles, whose Canvas is a Panel. New white marks then hide all
            // pages before the clicked one and the clicked page above the click, using the same
            // index rule as m_mthSetPrintStartPositonMark. Setting blnSettingPrintRect lets a drag
            // reshape that page's marks.
            if (IsSelectPrint)//选择打印页码时出现红框和绿框,为了得到当前页数
            {
                if (Mouse.DirectlyOver != null)
                {
                    UIElement element = Mouse.DirectlyOver as UIElement;
                    FixedPage fixedPage = null;
                    if (element is FixedPage)
                    {
                        fixedPage = element as FixedPage;
                    }
                    else
                    {
                        fixedPage = tryFindParent(element, "FixedPage") as FixedPage;
                    }
                    if (fixedPage != null)
                    {
                        dicMarksBottom.Clear();
                        dicMarksTop.Clear();
                        m_intCurrentPage = 0;
                        m_objCurrentPage = fixedPage;
                        viewer.CaptureMouse();
                        m_ptStartSettingPrint = Mouse.GetPosition(fixedPage as IInputElement);
                        blnSettingPrintRect = true;

                        Brush brushBack = new SolidColorBrush(Colors.White);
                        int index = viewer.Document.DocumentPaginator.PageCount;
                        for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
                        {
                            FixedPage page = viewer.Document.DocumentPaginator.GetPage(i).Visual as FixedPage;

                            // 移除原有的节点
                            List<Rectangle> lstRect = TreeHelper.FindChildren<Rectangle>(page).ToList();
                            foreach (Rectangle rec in lstRect)
                            {
                                if (rec.Parent is FixedPage)
                                    (rec.Parent as FixedPage).Children.Remove(rec);
                                else if (rec.Parent is Panel)
                                    (rec.Parent as Panel).Children.Remove(rec);
                            }

                            Rectangle rectangleBottom = null;
                            if (dicMarksBottom.ContainsKey(page))
                                rectangleBottom = dicMarksBottom[page];
                            else
                            {
                                rectangleBottom = new Rectangle();
                                rectangleBottom.Width = page.ActualWidth;
                                rectangleBottom.Fill = brushBack;
                                page.Children.Add(rectangleBottom);
                                dicMarksBottom[page] = rectangleBottom;
                            }
                            if (!dicMarksTop.ContainsKey(page))
                            {
                                Rectangle rectangleTop = new Rectangle();
                                rectangleTop.Width = page.ActualWidth;
                                rectangleTop.Fill = brushBack;
                                page.Children.Add(rectangleTop);
                                dicMarksTop[page] = rectangleTop;
                            }


                            if (page == fixedPage)
                            {
                                m_intCurrentPage = i;
                                Point p = Mouse.GetPosition(page as IInputElement);
                                index = i;
                                dicMarksTop[page].Height = p.Y;
                            }
                            else
                            {
                                if (i < index)
                                    rectangleBottom.Height = page.ActualHeight;
                                else
                                    rectangleBottom.Height = 0;
                            }
                        }
                    }
                }
            }
            // The first click on a page stores the start point and the second stores pEnd. The
            // rectangle is added to the page under the second click, while the first point was
            // measured against its own page.
            if (blnStartSetPrintRect)//续打设置
            {
                if (Mouse.DirectlyOver != null)
                {
                    UIElement element = Mouse.DirectlyOver as UIElement;
                    FixedPage fixedPage = null;
                    if (element is FixedPage)
                    {
                        fixedPage = element as FixedPage;
                    }
                    else
                    {
                        fixedPage = tryFindParent(element, "FixedPage") as FixedPage;
                    }

                    if (fixedPage != null)
                    {
                        m_objCurrentPage = fixedPage;
                        viewer.CaptureMouse();
                        if (!blnSetStartPoint)
                        {
                            m_ptStartSettingPrint = Mouse.GetPosition(fixedPage as IInputElement);
                            blnSetStartPoint = true;
                        }
                        else
                        {
                            pEnd = Mouse.GetPosition(fixedPage as IInputElement);
                            blnSetEndPoint = true;
                        }
                    }
                }

                // Both flags are cleared before drawing, so the next click begins a new area. The
                // white rectangle is dX by dY, set on its own Canvas on the page at the upper-left
                // corner of the two clicks.
                if (blnSetStartPoint && blnSetEndPoint)
                {
                    // Example: clicks at (100,200) and then (40,260) give a 60 by 60 rectangle
                    // with its left at 40 and its top at 200. This rectangle is not kept in either
                    // dictionary; only the select-print sweep or a new preview removes it.
                    double dX = Math.Abs(pEnd.X - m_ptStartSettingPrint.X);
                    double dY = Math.Abs(pEnd.Y - m_ptStartSettingPrint.Y);

                    blnSetEndPoint = false;
                    blnSetStartPoint = false;

                    Canvas can = new Canvas();
                    Brush brushBack = new SolidColorBrush(Color.FromArgb(45, 25, 176, 237));
                    Rectangle rect = new Rectangle();
                    rect.Width = dX;
                    rect.Height = dY;

                    m_objCurrentPage.Children.Add(can);
                    can.Children.Add(rect);

                    rect.SetValue(Canvas.LeftProperty, Math.Min(pEnd.X, m_ptStartSettingPrint.X));
                    rect.SetValue(Canvas.TopProperty, Math.Min(pEnd.Y, m_ptStartSettingPrint.Y));
                    rect.Fill = Brushes.White;
                }
            }

        }

        /// <summary>
        /// Both lines follow the pointer's Y within the viewer, leaving a 40-unit gap around its X.
        /// The red line runs from 0 to X-20, and the green from X+20 to the viewer width minus 20
        /// set when it was created. Example: viewer 900 wide, pointer X=300 gives red 0-280 and
        /// green 320-880.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsSelectPrint)
            {
                if (!IsClick)//如果在按下鼠标左键并拖动过程中，值为假
                    if (e.GetPosition(viewer).Y > 0)//将开始点下移
                    {
                        myLine1.Y1 = e.GetPosition(viewer).Y;
                        myLine1.Y2 = e.GetPosition(viewer).Y;
                        myLine2.Y1 = e.GetPosition(viewer).Y;
                        myLine2.Y2 = e.GetPosition(viewer).Y;
                        myLine1.X2 = viewer.ActualWidth - (viewer.ActualWidth - e.GetPosition(viewer).X) - 20;
                        myLine2.X1 = viewer.ActualWidth - (viewer.ActualWidth - e.GetPosition(viewer).X) + 20;

                    }
            }
        }
        /// <summary>
        /// Raises the line's ZIndex to one above the highest ZIndex among its Grid's other
        /// children; it does nothing for a null line or one whose parent is not a Grid.
        /// </summary>
        public static void BringToFront(Line element)
        {
            if (element == null)
                return;

            Grid parent = element.Parent as Grid;
            if (parent == null)
                return;

            int maxIndex = parent.Children.OfType<UIElement>().Where(x => x != element).Select(x => Panel.GetZIndex(x)).Max();
            Panel.SetZIndex(element, maxIndex + 1);
        }
    }
}
