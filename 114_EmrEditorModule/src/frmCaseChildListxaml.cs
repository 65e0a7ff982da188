/*
 * Runs a WPF dialog that lists child-module, cover or back templates, previews the chosen one and
 * inserts a copy of it into the editor's RichTextBox. The constructor sets the mode through
 * RunType, which also sets the window title. On load, the list of templates for that mode is
 * fetched and bound to the grid. Selecting a row loads that template's XAML once, wraps its blocks
 * in a SectionExt cached on the row, and shows it in the preview. The insert button deep-copies
 * the last previewed section and places it in the editor document by a different rule for each
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using jalmeDor.EmrEditor.Elements;
using System.Windows.Markup;

namespace Emr.EditorModule
{
    /// <summary>
    /// CaseChildList.xaml 的交互逻辑
    /// </summary>
    public partial class frmCaseChildList : Window
    {
        /// <summary>
        /// Created in UserControl_Loaded; the selection handler calls it, so it depends on Loaded
        /// having run first.
        /// </summary>
        private clsEditorModuleDomain objServ = null;
        /// <summary>
        /// Rows bound to the grid; each row also caches the section built for it.
        /// </summary>
        private ObservableCollection<CaseInfo> lstCaseList = new ObservableCollection<CaseInfo>();

        private int runType = 0; //1插入子模块 2插入封面 3插入封底
        private RichTextBox EditorRtb;

        /// <summary>
        /// Section currently in the preview; null until a row with a loadable template is selected,
        /// and the insert button refuses to act while it is null.
        /// </summary>
        private SectionExt sectSectionExt;
        public frmCaseChildList(System.Windows.Controls.RichTextBox rtb, int Type)
        {
            InitializeComponent();
            EditorRtb = rtb;
            // Assigned through the property rather than the field so the title is set too.
            RunType = Type;
        }

        public int RunType
        {
            get { return runType; }
            set
            {
                runType = value;
                // Any value other than 1, 2 or 3 leaves the title unchanged.
                if (value == 1)
                    this.Title = "插入子模块";
                if (value == 2)
                    this.Title = "插入封面";
                if (value == 3)
                    this.Title = "插入封底";
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            objServ = new clsEditorModuleDomain();
            List<string> m_strCaseName = new List<string>();
            List<string> m_strCaseID = new List<string>();
            List<string> m_strCreateDate = new List<string>();
            // Each mode queries a different template kind; for any other mode the three lists stay
            // empty and the grid is never bound.
            if (RunType == 1)
                objServ.m_objGetCaseChildName(out m_strCaseName, out m_strCaseID, out m_strCreateDate);
            if (RunType == 2)
                objServ.m_objGetCaseCoverName(out m_strCaseName, out m_strCaseID, out m_strCreateDate);
            if (RunType == 3)
                objServ.m_objGetCaseBackName(out m_strCaseName, out m_strCaseID, out m_strCreateDate);
            // The name and date lists are indexed by the ID count, so the three lists are taken to
            // be parallel and of equal length.
            if (m_strCaseID != null && m_strCaseID.Count > 0)
            {
                for (int i = 0; i < m_strCaseID.Count; i++)
                {
                    lstCaseList.Add(new CaseInfo { m_strCaseName = m_strCaseName[i], m_strCaseId = m_strCaseID[i], m_CreateDate = m_strCreateDate[i] });
                }
                myGird.ItemsSource = lstCaseList;
            }
        }

        private void myGird_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (myGird.SelectedItem != null)
            {
                CaseInfo ci = myGird.SelectedItem as CaseInfo;
                if (ci != null)
                {
                    // The template is fetched and parsed only the first time a row is selected;
                    // later selections reuse the cached section.
                    if (ci.Section == null)
                    {
                        Emr.EditorToolValueObject.clsCaseTemplateVO objCaeTemplateVO = null;
                        if (RunType == 1)
                            objServ.m_objGetCaseChildTemplateById(ci.m_strCaseId, out objCaeTemplateVO);
                        if (RunType == 2)
                            objServ.m_objGetCaseCoverTemplateById(ci.m_strCaseId, out objCaeTemplateVO);
                        if (RunType == 3)
                            objServ.m_objGetCaseBackTemplateById(ci.m_strCaseId, out objCaeTemplateVO);

                        if (objCaeTemplateVO != null)
                        {
                            // The stored XAML is expected to have a FlowDocumentExt root.
                            FlowDocumentExt flDo = System.Windows.Markup.XamlReader.Parse(objCaeTemplateVO.m_strCaseXaml) as FlowDocumentExt;
                            SectionExt TemplateSection = new SectionExt();
                            // Child modules get a red border and SingleData type; covers and backs
                            // are switched to a green border with Coverage or Rearwall type.
                            TemplateSection.BorderBrush = System.Windows.Media.Brushes.Red;
                            TemplateSection.m_stypSectionType = SectionExtType.SingleData;
                            if (RunType == 2 || RunType == 3)
                            {
                                TemplateSection.BorderBrush = System.Windows.Media.Brushes.Green;
                                if (RunType == 2)
                                    TemplateSection.m_stypSectionType = SectionExtType.Coverage;
                                if (RunType == 3)
                                    TemplateSection.m_stypSectionType = SectionExtType.Rearwall;
                            }
                            // A non-empty section ID marks this as a template section, which the
                            // insert logic keeps apart from the body container, whose ID is empty.
                            TemplateSection.m_strSectionId = ci.m_strCaseId;
                            TemplateSection.m_trSectionName = ci.m_strCaseName;
                            //flDo存有Block SectionExt
                            List<Block> newBlocks = new List<Block>();
                            // The blocks are copied to a list first, because a block can belong to
                            // only one collection: Clear detaches them from the parsed document
                            // before they are added to the new section.
                            foreach (Block tBlock in flDo.Blocks)
                            {
                                newBlocks.Add(tBlock);
                            }
                            flDo.Blocks.Clear();
                            foreach (Block tb in newBlocks)
                                TemplateSection.Blocks.Add(tb);
                            ci.Section = TemplateSection;
                        }
                    }
                    if (ci.Section != null)
                    {
                        // Clearing the preview also detaches any previously shown section, so a
                        // cached section can be shown again when its row is reselected.
                        richtextbox.Document.Blocks.Clear();
                        richtextbox.Document.Blocks.Add(ci.Section);
                        sectSectionExt = ci.Section;
                    }
                }
            }
        }

        private void btn_CloseForm_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btn_InsertSeciton_Click(object sender, RoutedEventArgs e)
        {
            if (sectSectionExt == null)
            {
                MessageBox.Show("请先选择内容!");
                return;
            }
            TextPointer textPointer = EditorRtb.CaretPosition;
            // A deep copy is inserted so the cached section stays in the preview and the same
            // template can be inserted more than once.
            SectionExt CurrentSectionExt = jalmeDor.EmrEditor.Elements.TreeHelper.DeepCopy(sectSectionExt) as jalmeDor.EmrEditor.Elements.SectionExt;
            if (RunType == 1)
            {
                if (textPointer.Parent != null)
                {
                    TextElement CurrentTextElement = textPointer.Parent as TextElement;
                    int rescy = 0;
                    // Walks up from the caret's parent until a break. Example: caret in a Run
                    // inside a Paragraph inside the body SectionExt (empty ID) at the top of the
                    // document: the Run's parent is a Paragraph, so the loop climbs; the
                    // Paragraph's parent is the body, so the new module is inserted right after
                    // that Paragraph.
                    while (true)
                    {
                        //如果 插入子模块 当前位置的父模块是 容器模块和其父模块是FlowDocument 类型则插入。
                        if (CurrentTextElement.Parent is SectionExt && (CurrentTextElement.Parent as SectionExt).Parent is FlowDocument && string.IsNullOrEmpty((CurrentTextElement.Parent as SectionExt).m_strSectionId))
                        {
                            (CurrentTextElement.Parent as SectionExt).Blocks.InsertAfter(CurrentTextElement as Block, CurrentSectionExt);
                            MessageBox.Show("插入成功!");
                            this.Close();
                            break;
                        }

                        // The top-level block has been reached without finding the body container
                        // above the caret.
                        if (CurrentTextElement.Parent is FlowDocument)//如果父级为 FlowDocument
                        {
                            // Only a top-level SectionExt is handled; any other top-level block,
                            // or a SectionExt that is neither cover nor back, inserts nothing.
                            if (CurrentTextElement is SectionExt)//如果为正文模块 取子模块将新的子模块插入其前则成功
                            {
                                SectionExt ForwardSectionExt = null;
                                foreach (Block tb in (CurrentTextElement.Parent as FlowDocument).Blocks)
                                {
                                    // Finds the first top-level body container, identified by an
                                    // empty section ID.
                                    if (tb is SectionExt && string.IsNullOrEmpty((tb as SectionExt).m_strSectionId))
                                    {
                                        ForwardSectionExt = tb as SectionExt;
                                        break;
                                    }
                                }

                                // Caret in the back section: append the module at the end of the
                                // body, or put it before the back section if there is no body.
                                if ((CurrentTextElement as SectionExt).m_stypSectionType == SectionExtType.Rearwall)
                                {
                                    if (ForwardSectionExt != null)
                                    {
                                        ForwardSectionExt.Blocks.InsertAfter(ForwardSectionExt.Blocks.LastBlock, CurrentSectionExt);
                                        MessageBox.Show("插入成功!");
                                    }
                                    else
                                    {
                                        (CurrentTextElement.Parent as FlowDocument).Blocks.InsertBefore(CurrentTextElement as Block, CurrentSectionExt);
                                        MessageBox.Show("插入成功!");
                                    }
                                    this.Close();
                                }
                                else if ((CurrentTextElement as SectionExt).m_stypSectionType == SectionExtType.Coverage)
                                {
                                    // Caret in the cover: put the module at the start of the body,
                                    // or after the cover if there is no body.
                                    if (ForwardSectionExt != null)
                                    {
                                        ForwardSectionExt.Blocks.InsertBefore(ForwardSectionExt.Blocks.FirstBlock, CurrentSectionExt);
                                    }
                                    else
                                        (CurrentTextElement.Parent as FlowDocument).Blocks.InsertAfter((CurrentTextElement) as Block, CurrentSectionExt);
                                    MessageBox.Show("插入成功!");
                                }
                            }
                            break;
                        }

                        // Climbs one level toward the document root.
                        CurrentTextElement = CurrentTextElement.Parent as TextElement;
                        rescy++;
                    }
                    textPointer = sectSectionExt.ContentEnd;
                    EditorRtb.Focus();
                }
            }
            else if (RunType == 2)
            {
                // A cover goes right after a leading PageHeader, otherwise at the very start of
                // the document.
                if (EditorRtb.Document.Blocks.FirstBlock is PageHeader)
                {
                    EditorRtb.Document.Blocks.InsertAfter(EditorRtb.Document.Blocks.FirstBlock, CurrentSectionExt);
                    MessageBox.Show("插入成功!");
                    textPointer = sectSectionExt.ContentEnd;
                    EditorRtb.Focus();
                }
                else
                {
                    EditorRtb.Document.Blocks.InsertBefore(EditorRtb.Document.Blocks.FirstBlock, CurrentSectionExt);
                    MessageBox.Show("插入成功!");
                    textPointer = sectSectionExt.ContentEnd;
                    EditorRtb.Focus();
                }
                this.Close();
            }
            else if (RunType == 3)
            {
                // A back section goes right before a trailing PageFooter, otherwise at the very
                // end of the document.
                if (EditorRtb.Document.Blocks.LastBlock is PageFooter)
                {
                    EditorRtb.Document.Blocks.InsertBefore(EditorRtb.Document.Blocks.LastBlock, CurrentSectionExt);
                    MessageBox.Show("插入成功!");
                    textPointer = sectSectionExt.ContentEnd;
                    EditorRtb.Focus();
                }
                else
                {
                    EditorRtb.Document.Blocks.InsertAfter(EditorRtb.Document.Blocks.LastBlock, CurrentSectionExt);
                    MessageBox.Show("插入成功!");
                    textPointer = sectSectionExt.ContentEnd;
                    EditorRtb.Focus();
                }
                this.Close();
            }
        }


    }

    /// <summary>
    /// One grid row: the template's name, ID and creation date, plus the section built from it,
    /// which stays null until the row is first selected.
    /// </summary>
    public class CaseInfo
    {
        public string m_strCaseName { get; set; }
        public string m_strCaseId { get; set; }
        public string m_CreateDate { get; set; }
        public SectionExt Section { get; set; }
    }
}
