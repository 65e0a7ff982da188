// Stand-in for the EMR editor engine's core (jalmeDor.EmrEditor.Core), which the tree does not hold:
// the command base class of the editor's tool buttons and the editor host (a WPF RichTextBox holding
// a FlowDocument). A plain stand-in that lets the project's editor plug-ins compile and run; not a rebuilt editor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace jalmeDor.EmrEditor.Core
{
    /// <summary>编辑器状态（Add：新建病历/病程，可编辑）。</summary>
    public enum EditorStatus
    {
        Edit,
        ReadOnly,
        Print,
        Add
    }

    /// <summary>编辑器模式。</summary>
    public enum EditorMode
    {
        Design,
        Char,
        病历
    }

    /// <summary>
    /// 编辑器工具栏命令：插件继承它，编辑器把 Command 绑定到自身 (CommandBinding)，
    /// 执行时 sender 为编辑器 (BaseEditor)。
    /// </summary>
    public abstract partial class CommandBase
    {
        /// <summary>命令的种类（工具栏分组）。</summary>
        public enum CommandType
        {
            NormalCommand,
            文件,
            Case,
            Extend,
            Custom,
            Editor,
            引导类
        }

        /// <summary>命令在工具栏上的按钮样式。</summary>
        public enum ButtonType
        {
            Normal,
            normal = Normal,
            NormalButton,
            Button,
            CommandButton,
            Execute,
            View
        }

        public CommandType commandType;
        public ButtonType buttonType;
        public string ToolTipText;
        public ICommand Command;

        public virtual void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public virtual void Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>把命令绑定到编辑器。</summary>
        public CommandBinding m_objCreateBinding()
        {
            return new CommandBinding(Command, Executed, CanExecute);
        }
    }

    /// <summary>
    /// 编辑器宿主：一个 RichTextBoxEx（TextBox）装 FlowDocument（Document）。
    /// </summary>
    public partial class BaseEditor : UserControl
    {
        private RichTextBoxEx m_rtbText;

        /// <summary>是否可编辑。</summary>
        public bool m_blnEnEdit = true;

        public EditorMode EditorMode = EditorMode.病历;

        public BaseEditor()
        {
            m_rtbText = new RichTextBoxEx();
            m_rtbText.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            this.Content = m_rtbText;
        }

        public RichTextBoxEx TextBox
        {
            get { return m_rtbText; }
        }

        public FlowDocument Document
        {
            get { return m_rtbText.Document; }
            set { m_rtbText.Document = value; }
        }

        /// <summary>把命令绑定到本编辑器。</summary>
        public void m_mthAddCommand(CommandBase p_objCommand)
        {
            this.CommandBindings.Add(p_objCommand.m_objCreateBinding());
            m_rtbText.CommandBindings.Add(p_objCommand.m_objCreateBinding());
        }
    }

    /// <summary>编辑器的 RichTextBox：fresh() 按纸张大小给文档分页，分页结果供打印/预览 (PageInfo)。</summary>
    public partial class RichTextBoxEx : RichTextBox
    {
        public int PageCount;
        public List<List<ContainerVisual>> PageVisuals = new List<List<ContainerVisual>>();
        public List<jalmeDor.EmrEditor.Elements.PageHeader> headers = new List<jalmeDor.EmrEditor.Elements.PageHeader>();
        public List<jalmeDor.EmrEditor.Elements.PageFooter> footers = new List<jalmeDor.EmrEditor.Elements.PageFooter>();
        public ContainerVisual HeadVisual;
        public ContainerVisual FootVisual;
        public double MarginTop;
        public double MarginBot;
        public List<double> PageYs = new List<double>();
        public List<object> PageByRowInfos = new List<object>();
        public List<GlyphRunDrawing> AllGlyphRunDrawing = new List<GlyphRunDrawing>();
        /// <summary>分页时代替文档页边距的边距；为 0 时用文档自身的 PagePadding。</summary>
        public Thickness CachePadding;

        /// <summary>控件排版所得的区域。</summary>
        public Rect ArrangeBounds
        {
            get { return new Rect(this.RenderSize); }
        }

        public RichTextBoxEx()
        {
            this.Document = new jalmeDor.EmrEditor.Elements.FlowDocumentExt();
        }

        /// <summary>重新分页（刷新显示）。</summary>
        public void fresh(Rect p_rectBounds)
        {
            fresh();
        }

        /// <summary>重新分页：文档的一份副本按 PageWidth/PageHeight 分页，每页一个 ContainerVisual。</summary>
        public void fresh()
        {
            FlowDocument doc = this.Document;
            PageVisuals = new List<List<ContainerVisual>>();
            PageYs = new List<double>();
            headers = jalmeDor.EmrEditor.Elements.TreeHelper.FindChildren<jalmeDor.EmrEditor.Elements.PageHeader>(doc).ToList();
            footers = jalmeDor.EmrEditor.Elements.TreeHelper.FindChildren<jalmeDor.EmrEditor.Elements.PageFooter>(doc).ToList();
            MarginTop = doc.PagePadding.Top;
            MarginBot = doc.PagePadding.Bottom;
            FlowDocument copy = XamlReader.Parse(XamlWriter.Save(doc)) as FlowDocument;
            Size size = jalmeDor.EmrEditor.Elements.PageInfo.m_szGetPageSize(doc);
            copy.PageWidth = size.Width;
            copy.PageHeight = size.Height;
            copy.PagePadding = CachePadding == new Thickness(0) ? doc.PagePadding : CachePadding;
            copy.ColumnWidth = double.PositiveInfinity;
            DocumentPaginator paginator = ((IDocumentPaginatorSource)copy).DocumentPaginator;
            paginator.PageSize = size;
            paginator.ComputePageCount();
            PageCount = paginator.PageCount;
            for (int i = 0; i < PageCount; i++)
            {
                ContainerVisual page = new ContainerVisual();
                page.Children.Add(paginator.GetPage(i).Visual);
                PageVisuals.Add(new List<ContainerVisual>() { page });
                PageYs.Add(i * size.Height);
            }
            this.InvalidateVisual();
        }

        /// <summary>把分页结果交给打印：页面已在 fresh() 中排好，这里只补上页数。</summary>
        public void SetPrintVisual(jalmeDor.EmrEditor.Elements.PageInfo p_objPageInfo)
        {
            if (p_objPageInfo.PageVisuals == null)
                p_objPageInfo.PageVisuals = PageVisuals;
            p_objPageInfo.PageCount = p_objPageInfo.PageVisuals.Count;
        }
    }

    /// <summary>分页显示的 RichTextBoxEx；IsOpenRender 时未填写的文本域以颜色标出。</summary>
    public partial class RichTextBoxPagination : RichTextBoxEx
    {
        public bool IsOpenRender;
    }
}
