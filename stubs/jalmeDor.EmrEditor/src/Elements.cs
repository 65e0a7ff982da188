// Stand-in for the EMR editor engine's document elements (jalmeDor.EmrEditor.Elements), which the tree
// does not hold: FlowDocument blocks and inlines that the editor parts create, find and print.
// A plain stand-in built on WPF's own document classes; not a rebuilt editor.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.IO.Packaging;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Controls.Primitives;

namespace jalmeDor.EmrEditor.Elements
{
    public partial class FlowDocumentExt : FlowDocument
    {
        public DocumentPaginator DocumentPaginator
        {
            get { return ((IDocumentPaginatorSource)this).DocumentPaginator; }
        }
    }

    /// <summary>纸张大小（96 dpi）。</summary>
    public static partial class PageSize
    {
        public static readonly Size A4 = new Size(793.7, 1122.5);
    }

    /// <summary>只给出 PageRange（从 1 起）之内各页的分页器。</summary>
    public partial class PageRangeDocumentPaginator : DocumentPaginator
    {
        private DocumentPaginator m_objPaginator;
        private int m_intStart;
        private int m_intCount;

        public PageRangeDocumentPaginator(DocumentPaginator p_objPaginator, PageRange p_objRange)
        {
            m_objPaginator = p_objPaginator;
            m_intStart = Math.Max(0, p_objRange.PageFrom - 1);
            int intEnd = Math.Min(p_objPaginator.PageCount, p_objRange.PageTo);
            m_intCount = Math.Max(0, intEnd - m_intStart);
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            return m_objPaginator.GetPage(pageNumber + m_intStart);
        }

        public override bool IsPageCountValid { get { return true; } }
        public override int PageCount { get { return m_intCount; } }
        public override Size PageSize { get { return m_objPaginator.PageSize; } set { m_objPaginator.PageSize = value; } }
        public override IDocumentPaginatorSource Source { get { return m_objPaginator.Source; } }
    }

    public enum SectionExtType
    {
        Normal,
        Cover,
        FrontCover,
        BackFirst,
        BackCover,
        // 子模块、封面、封底 (114 frmCaseChildList)；正文节、子病程 (116)
        SingleData,
        Coverage,
        Rearwall,
        Section,
        SubBoutOfCourse
    }

    /// <summary>文档中的节（封面、封底等）。</summary>
    public partial class SectionExt : Section
    {
        public SectionExtType m_stypSectionType { get; set; }
    }

    /// <summary>页眉页脚的基类。</summary>
    public partial class PageHeaderFooter : Section
    {
    }

    public partial class PageHeader : PageHeaderFooter
    {
    }

    public partial class PageFooter : PageHeaderFooter
    {
    }

    public partial class ParagraphExt : Paragraph
    {
    }

    /// <summary>文本域：显示在 Child (TextBlock) 中；文字等于域名 (m_strBlockName) 时为未填写。</summary>
    public partial class TextBlockExt : InlineUIContainer
    {
        public string m_strBlockName { get; set; }

        public new TextBlock Child
        {
            get { return base.Child as TextBlock; }
            set { base.Child = value; }
        }

        public string Text
        {
            get { return Child == null ? string.Empty : Child.Text; }
            set
            {
                if (Child == null)
                    Child = new TextBlock();
                Child.Text = value;
            }
        }
    }

    /// <summary>签名域。</summary>
    public partial class EmrSignBlock : TextBlockExt
    {
    }

    /// <summary>公式。</summary>
    public partial class EquationEditor : Image
    {
    }

    /// <summary>逻辑树工具。</summary>
    public static partial class TreeHelper
    {
        /// <summary>按逻辑树查找 p_objParent 之下所有 T 类型的元素（深度优先）。</summary>
        public static IEnumerable<T> FindChildren<T>(this DependencyObject p_objParent) where T : DependencyObject
        {
            if (p_objParent == null)
                yield break;
            foreach (object objChild in LogicalTreeHelper.GetChildren(p_objParent))
            {
                DependencyObject dobjChild = objChild as DependencyObject;
                if (dobjChild == null)
                    continue;
                if (dobjChild is T)
                    yield return (T)dobjChild;
                foreach (T objSub in FindChildren<T>(dobjChild))
                    yield return objSub;
            }
        }

        /// <summary>经 XAML 序列化复制一个元素。</summary>
        public static object DeepCopy(object p_objSource)
        {
            if (p_objSource == null)
                return null;
            return XamlReader.Parse(XamlWriter.Save(p_objSource));
        }
    }

    /// <summary>分页结果：每页的可视元素与纸张大小（RichTextBoxEx.fresh 填写）。</summary>
    public partial class PageInfo
    {
        public FlowDocument Document;
        public Thickness Padding;
        public int PageCount;
        public Size PageSize;
        public List<List<ContainerVisual>> PageVisuals = new List<List<ContainerVisual>>();
        public List<PageHeader> headers;
        public List<PageFooter> footers;
        public ContainerVisual HeadVisual;
        public ContainerVisual FootVisual;
        public Rect HeadVisualDescendantBounds;
        public Rect FootVisualDescendantBounds;
        public double MarginTop;
        public double MarginBot;
        public List<double> PageYs;
        public List<object> PageByRowInfos;
        public List<GlyphRunDrawing> AllGlyphRunDrawing;

        /// <summary>文档的纸张大小；未设定时为 A4（96 dpi）。</summary>
        public static Size m_szGetPageSize(FlowDocument p_objDoc)
        {
            double dblWidth = double.IsNaN(p_objDoc.PageWidth) ? jalmeDor.EmrEditor.Elements.PageSize.A4.Width : p_objDoc.PageWidth;
            double dblHeight = double.IsNaN(p_objDoc.PageHeight) ? jalmeDor.EmrEditor.Elements.PageSize.A4.Height : p_objDoc.PageHeight;
            return new Size(dblWidth, dblHeight);
        }
    }

    /// <summary>按 PageInfo.PageVisuals 逐页给出页面的分页器。</summary>
    internal class PageVisualPaginator : DocumentPaginator
    {
        private PageInfo m_objPageInfo;

        public PageVisualPaginator(PageInfo p_objPageInfo)
        {
            m_objPageInfo = p_objPageInfo;
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            ContainerVisual page = new ContainerVisual();
            foreach (ContainerVisual cv in m_objPageInfo.PageVisuals[pageNumber])
            {
                ContainerVisual parent = VisualTreeHelper.GetParent(cv) as ContainerVisual;
                if (parent != null)
                    parent.Children.Remove(cv);
                page.Children.Add(cv);
            }
            return new DocumentPage(page, m_objPageInfo.PageSize, new Rect(m_objPageInfo.PageSize), new Rect(m_objPageInfo.PageSize));
        }

        public override bool IsPageCountValid { get { return true; } }
        public override int PageCount { get { return m_objPageInfo.PageVisuals.Count; } }
        public override Size PageSize { get { return m_objPageInfo.PageSize; } set { m_objPageInfo.PageSize = value; } }
        public override IDocumentPaginatorSource Source { get { return null; } }
    }

    /// <summary>内存中的 XPS 文档（预览、打印用）。</summary>
    public partial class XpsDocumentExt : XpsDocument
    {
        private XpsDocumentExt(Package p_objPackage, string p_strUri)
            : base(p_objPackage, CompressionOption.NotCompressed, p_strUri)
        {
        }

        /// <summary>把分页器的各页写成一份内存 XPS 文档。</summary>
        public static XpsDocumentExt m_objCreate(DocumentPaginator p_objPaginator)
        {
            MemoryStream stream = new MemoryStream();
            Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite);
            Uri uri = new Uri("pack://emr" + Guid.NewGuid().ToString("N") + ".xps");
            PackageStore.AddPackage(uri, package);
            XpsDocumentExt doc = new XpsDocumentExt(package, uri.AbsoluteUri);
            XpsDocument.CreateXpsDocumentWriter(doc).Write(p_objPaginator);
            return doc;
        }
    }

    /// <summary>文档与 XPS 的转换。</summary>
    public static partial class XamlHelper
    {
        public static XpsDocumentExt ConvertToXpsDocument(PageInfo p_objPageInfo)
        {
            return XpsDocumentExt.m_objCreate(new PageVisualPaginator(p_objPageInfo));
        }

        /// <summary>FlowDocument 按其纸张分页后转成 XPS；页眉页脚的高度计入上下边距。</summary>
        public static XpsDocumentExt ConvertToXpsDocument(FlowDocument p_objDoc, double p_dblHeaderHeight, double p_dblFooterHeight)
        {
            FlowDocument copy = XamlReader.Parse(XamlWriter.Save(p_objDoc)) as FlowDocument;
            Size size = PageInfo.m_szGetPageSize(p_objDoc);
            copy.PageWidth = size.Width;
            copy.PageHeight = size.Height;
            copy.ColumnWidth = double.PositiveInfinity;
            Thickness pad = p_objDoc.PagePadding;
            copy.PagePadding = new Thickness(pad.Left, pad.Top + p_dblHeaderHeight, pad.Right, pad.Bottom + p_dblFooterHeight);
            DocumentPaginator paginator = ((IDocumentPaginatorSource)copy).DocumentPaginator;
            paginator.PageSize = size;
            return XpsDocumentExt.m_objCreate(paginator);
        }
    }

    /// <summary>病历打印：把编辑器 (BaseEditor) 的文档分页后送打印机。</summary>
    public static partial class CasePrintHelper
    {
        public static void PreDataForPrint(object sender, bool p_blnPreview, bool p_blnShowDialog, object p_objArg1, object p_objArg2, object p_objArg3, object p_objArg4)
        {
            jalmeDor.EmrEditor.Core.BaseEditor editor = sender as jalmeDor.EmrEditor.Core.BaseEditor;
            if (editor == null)
                return;
            editor.TextBox.fresh();
            PageInfo pi = new PageInfo();
            pi.Document = editor.Document;
            pi.PageSize = PageInfo.m_szGetPageSize(editor.Document);
            pi.PageVisuals = editor.TextBox.PageVisuals;
            pi.PageCount = pi.PageVisuals.Count;
            PrintDialog dialog = new PrintDialog();
            if (p_blnShowDialog && dialog.ShowDialog() != true)
                return;
            dialog.PrintDocument(new PageVisualPaginator(pi), "电子病历");
        }
    }
}
