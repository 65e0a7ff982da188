/*
 * Provides the print command and its helpers. Executing the command hands the sender to
 * CasePrintHelper.PreDataForPrint. The helpers work on XAML text: they strip ctlImageEx.Source and
 * EquationEditor.Source elements, measure how tall a header or footer block is when laid out
 * alone, and build cover or back pages. Cover or back pages are built by reparsing the document,
 * keeping only the matching sections and header/footer blocks, and normalising colours. The editor
 * is then briefly pointed at that document so it paginates it, and its own document is restored
 * afterwards. CanExecute enables the command in 病历 mode only when the editor's m_blnEnEdit flag is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;
using System.Xml;

using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;
using System.IO.Pipes;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;

namespace jalmeDor.EmrEditor.Plug.Print
{
    /// <summary>
    /// 打印命令
    /// </summary>
    public class clsPrintDocumentCmd : CommandBase
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public clsPrintDocumentCmd()
        {
            //按钮类型
            this.buttonType = ButtonType.Normal;

            //命令类型
            this.commandType = CommandType.引导类;

            //按钮提示文本
            this.ToolTipText = "打印";

            // add cmd
            this.Command = new RoutedCommand();
        }

        #region 重写基类的方法
        /// <summary>
        /// 执行方法
        /// </summary>
        /// <param name="sender">命令源</param>
        /// <param name="e">事件参数</param>
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The only print path here: every print decision is left to CasePrintHelper, with the
            // sender and fixed flag arguments (false, true) and four null arguments.
            CasePrintHelper.PreDataForPrint(sender, false, true, null, null, null, null);
        }

        /// <summary>
        /// 把所有字段属性为ctlImageEx.Source和EquationEditor.Source节点移除掉
        /// </summary>
        /// <param name="strXaml"></param>
        /// <returns></returns>
        public static string removeSoueceNode(string strXaml)
        {
            // Null or empty input is returned unchanged, so callers get back exactly what they
            // passed.
            if (!string.IsNullOrEmpty(strXaml))
            {
                // Each alternative matches an opening tag whose name contains the property element
                // name, then the shortest content that contains no matching closing tag, then that
                // closing tag. For example, `<x:ctlImageEx.Source>abc</x:ctlImageEx.Source>` is
                // removed whole. Without RegexOptions.Singleline, "." does not match a newline, so
                // an element whose content spans lines is left in place.
                Regex rg = new Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*ctlImageEx\.Source[^>]*>(?:(?!<\/[^>]*ctlImageEx\.Source[^>]*>).)+?<\/[^>]*ctlImageEx\.Source>)");
                return rg.Replace(strXaml, string.Empty);
            }
            return strXaml;
        }
        private void m_mthSendByNamedPipe(FlowDocument doc, String strPipeName)
        {
            // The server blocks on a pipe of the given name. Nothing is serialised until a client
            // connects.
            using (NamedPipeServerStream pipeServer = new NamedPipeServerStream(strPipeName))
            {
                pipeServer.WaitForConnection();
                String strXaml = XamlWriter.Save(doc);
                // The source elements are stripped after serialisation, so the pipe carries the
                // document without image and equation source data.
                strXaml = removeSoueceNode(strXaml);
                using (StreamWriter sw = new StreamWriter(pipeServer))
                {
                    // AutoFlush pushes each write straight to the pipe rather than leaving it in
                    // the writer's buffer.
                    sw.AutoFlush = true;
                    sw.Write(strXaml);
                }
            }
        }

        /// <summary>
        /// 获取控件对象本身的Y+高度
        /// </summary>
        /// <param name="p_objFlowDoc"></param>
        /// <param name="block"></param>
        /// <returns></returns>
        private double m_dblGetVisualBlock(FlowDocument p_objFlowDoc, PageHeaderFooter block)
        {
            // A throwaway document with the source page's width, line height and side padding lays
            // out the block by itself. Top and bottom padding are zero so the measured bounds
            // start at the block.
            FlowDocumentExt visDoc = new FlowDocumentExt();
            visDoc.FontFamily = block.FontFamily;
            visDoc.ColumnWidth = double.PositiveInfinity;
            visDoc.PageWidth = p_objFlowDoc.PageWidth;
            visDoc.LineHeight = p_objFlowDoc.LineHeight;
            visDoc.PagePadding = new Thickness(p_objFlowDoc.PagePadding.Left, 0, p_objFlowDoc.PagePadding.Right, 0);
            visDoc.ColumnWidth = p_objFlowDoc.ColumnWidth;

            // The block is cloned through XAML because a Block already owned by one document
            // cannot be added to another. Source elements are stripped first so the clone parses
            // without them.
            string xaml = XamlWriter.Save(block);

            xaml = removeSoueceNode(xaml);
            Block blockClone = XamlReader.Parse(xaml) as Block;

            visDoc.Blocks.Add(blockClone);

            // Requesting page 0 forces the paginator to lay the document out before its visual is
            // read.
            visDoc.DocumentPaginator.GetPage(0);
            DocumentPaginator paginator = visDoc.DocumentPaginator;
            ContainerVisual visual = (ContainerVisual)paginator.GetPage(0).Visual;
            double totalSince = 0;
            if (VisualTreeHelper.GetChildrenCount(visual) > 0)
            {
                ContainerVisual link = (ContainerVisual)VisualTreeHelper.GetChild(visual, 0);
                Rect bounds = link.DescendantBounds;
                // The height is the bottom edge of the first child's content, top plus height. For
                // example, Y = 12 and Height = 30 give 42.
                totalSince = bounds.Y + link.DescendantBounds.Height;
            }

            // When the page has no child, or its bounds are empty and yield NaN, the height is 0.
            if (double.IsNaN(totalSince))
                totalSince = 0;

            return totalSince;
        }

        /// <summary>
        /// This is the XmlNode counterpart of removeSoueceNode. A matching node is detached from
        /// its parent, and any other node is searched recursively through its children.
        /// </summary>
        private void RemoveSoueceNode(XmlNodeList p_lstNode)
        {
            foreach (XmlNode node in p_lstNode)
            {
                //ctlImageEx.Source & EquationEditor.Source
                if (node.Name.Contains("ctlImageEx.Source") || node.Name.Contains("EquationEditor.Source"))
                {
                    XmlNode fNode = node.ParentNode;
                    fNode.RemoveChild(node);
                }
                else
                {
                    RemoveSoueceNode(node.ChildNodes);
                }
            }
        }

        /// <summary>
        /// 获取封面或封底页面
        /// </summary>
        /// <param name="docXaml"></param>
        /// <param name="editor"></param>
        /// <param name="isCover">true=获取封面</param>
        /// <returns></returns>
        private List<List<ContainerVisual>> GetCoverOrBackPage(string docXaml, RichTextBox editor,bool isCover)
        {
            // Back pages use SectionExtType.BackFirst, and cover pages use SectionExtType.Cover.
            SectionExtType sectionType = SectionExtType.BackFirst;
            if (isCover)
                sectionType = SectionExtType.Cover;

            List<List<ContainerVisual>> dvlDocPageVisuals = new List<List<ContainerVisual>>();
            FlowDocument document = XamlReader.Parse(docXaml) as FlowDocument;
            //放置处理Run中的&,<,>
            List<Run> pblock = document.FindChildren<Run>().ToList();
            // Runs may hold escaped entities as literal text, and these turn them back into
            // characters. &amp; is replaced first, so "&amp;lt;" becomes "&lt;" and then "<".
            foreach (var item in pblock)
            {
                if (item.Text.Contains("&amp;"))
                    item.Text = item.Text.Replace("&amp;", "&");
                if (item.Text.Contains("&lt;"))
                    item.Text = item.Text.Replace("&lt;", "<");
                if (item.Text.Contains("&gt;"))
                    item.Text = item.Text.Replace("&gt;", ">");
            }
            // The parsed document copies the editor's page geometry so that its pages paginate at
            // the same size as the main document.
            document.PageWidth = editor.Document.PageWidth;
            document.PageHeight = editor.Document.PageHeight;
            document.ColumnWidth = editor.Document.ColumnWidth;
            document.LineHeight = editor.Document.LineHeight;
            document.PagePadding = editor.Document.PagePadding;
            //移除与指定类型不符的分节符及其他块，保留页眉页脚
            List<Block> ext = document.Blocks.ToList();
            foreach (Block blk in ext)
            {
                if (blk is SectionExt)
                {
                    if ((blk as SectionExt).m_stypSectionType != sectionType)
                        (blk.Parent as FlowDocument).Blocks.Remove(blk);
                }
                else if (!(blk is PageHeaderFooter))
                {
                    document.Blocks.Remove(blk);
                }
            }
            //设置样式
            List<ParagraphExt> p = document.FindChildren<ParagraphExt>().ToList();
            if (p != null)
            {
                foreach (ParagraphExt pe in p)
                {
                    // Paragraph backgrounds and borders take the document background, so their
                    // edit-time shading does not print.
                    pe.Background = document.Background;
                    pe.Foreground = document.Foreground;
                    pe.BorderBrush = document.Background;
                }
            }

            List<Paragraph> p2 = document.FindChildren<Paragraph>().ToList();
            if (p2 != null)
            {
                foreach (Paragraph pg in p2)
                {
                    pg.Background = document.Background;
                    pg.Foreground = document.Foreground;
                    pg.BorderBrush = document.Background;
                }
            }
            var l = 0;//颜色参考开关
            // col has alpha 0, so it is fully transparent. When l is 1 it becomes the same colour
            // at full opacity.
            System.Windows.Media.Color col = System.Windows.Media.Color.FromArgb(0, 0, 140, 255);
            if (l == 1)
            {
                col = System.Windows.Media.Color.FromArgb(255, 0, 140, 255);
            }
            List<TextBlockExt> t = document.FindChildren<TextBlockExt>().ToList();
            if (t != null)
            {
                foreach (TextBlockExt tb in t)
                {
                    // A text block whose text still equals its block name is painted with col,
                    // which hides the unfilled field on the page.
                    if (tb.m_strBlockName != null && tb.Text.Trim() == tb.m_strBlockName.Trim())
                    {
                        if (tb.Child != null)
                        {
                            tb.Foreground = new SolidColorBrush(col);
                            tb.Child.Foreground = new SolidColorBrush(col);
                        }
                        else
                        {
                            tb.Foreground = new SolidColorBrush(col);
                        }
                    }
                    // After that, a solid foreground with nonzero alpha, or any non-solid brush,
                    // takes the document foreground. A transparent brush, including col, stays
                    // transparent.
                    if (tb.Child == null)
                    {
                        if (tb.Foreground is SolidColorBrush)
                        {
                            Color color = (tb.Foreground as SolidColorBrush).Color;
                            if (color.A != 0)
                            {
                                tb.Foreground = document.Foreground;
                            }
                        }
                        else
                        {
                            tb.Foreground = document.Foreground;
                        }
                    }
                    else
                    {
                        // With a child, the child's alpha decides the outcome. If it is nonzero,
                        // the child takes the document foreground, and so does the block when its
                        // own brush is solid.
                        Color color = (tb.Child.Foreground as SolidColorBrush).Color;
                        if (color.A != 0)
                        {
                            if (tb.Foreground is SolidColorBrush)
                            {
                                tb.Foreground = document.Foreground;
                            }
                            tb.Child.Foreground = document.Foreground;
                        }
                    }
                }
            }
            List<EmrSignBlock> emr = document.FindChildren<EmrSignBlock>().ToList();
            if (emr != null)
            {
                foreach (EmrSignBlock t2 in emr)
                {

                    // Signature blocks follow the same rule: text equal to the block name becomes
                    // col, and any visible solid foreground becomes the document foreground.
                    if (t2.m_strBlockName != null && t2.Text.Trim() == t2.m_strBlockName.Trim())
                    {
                        t2.Foreground = new SolidColorBrush(col);
                    }
                    if (t2.Foreground is SolidColorBrush)
                    {
                        if ((t2.Foreground as SolidColorBrush).Color.A != 0)
                        {
                            t2.Foreground = document.Foreground;
                        }
                    }
                }
            }

            Thickness pagePadding = document.PagePadding;
            // The editor must be a RichTextBoxEx. Its document is swapped for the cover or back
            // document, refreshed, and paginated at the current arrange bounds.
            RichTextBoxEx editorNew = editor as RichTextBoxEx;
            FlowDocument oldDocment = editorNew.Document;
            editorNew.Document = document;
            editorNew.Document.PagePadding = pagePadding;
            editorNew.fresh(editorNew.ArrangeBounds);
            PageInfo pageInfoNew = new PageInfo();
            pageInfoNew.Document = document;
            // The pagination results are copied into a PageInfo while the swapped document is
            // still active. SetPrintVisual receives them before the editor goes back to its own
            // document.
            pageInfoNew.PageCount = editorNew.PageCount;
            pageInfoNew.PageSize = new Size(document.PageWidth, document.PageHeight);
            pageInfoNew.PageVisuals = editorNew.PageVisuals;
            pageInfoNew.headers = editorNew.headers;
            pageInfoNew.footers = editorNew.footers;
            pageInfoNew.HeadVisual = editorNew.HeadVisual;
            pageInfoNew.FootVisual = editorNew.FootVisual;
            pageInfoNew.MarginTop = editorNew.MarginTop;
            pageInfoNew.MarginBot = editorNew.MarginBot;
            pageInfoNew.PageYs = editorNew.PageYs;
            pageInfoNew.PageByRowInfos = editorNew.PageByRowInfos;
            pageInfoNew.AllGlyphRunDrawing = editorNew.AllGlyphRunDrawing;
            editorNew.SetPrintVisual(pageInfoNew);
            editorNew.Document = oldDocment;
            // The padding reapplied here was copied from the editor's own document, so the
            // restored document keeps its original padding.
            editorNew.Document.PagePadding = pagePadding;
            // Each inner list holds the visuals of one page, so the result has one entry per page.
            foreach (var item in pageInfoNew.PageVisuals)
            {
                dvlDocPageVisuals.Add(item);
            }

            return dvlDocPageVisuals;
        }

        /// <summary>
        /// 查询状态方法
        /// </summary>
        /// <param name="sender">命令源</param>
        /// <param name="e">事件参数</param>
        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            BaseEditor baseControl = sender as BaseEditor;
            // In 病历 mode, printing follows the editor's m_blnEnEdit flag. In every other mode it
            // is always enabled.
            if (baseControl.EditorMode == EditorMode.病历)
            e.CanExecute = baseControl.m_blnEnEdit;
            else
                e.CanExecute = true;
        }
        #endregion
    }
}
