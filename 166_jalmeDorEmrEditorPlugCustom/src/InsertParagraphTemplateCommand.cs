/*
 * Appends the inlines of a chosen paragraph template to the paragraph that holds the caret, and
 * fills fields bound to patient data. Executed shows frmParagraphTemplateManage. On acceptance it
 * first rebuilds the caret paragraph from deep copies if it starts with an embedded UI element. It
 * then copies each template inline into that paragraph, registers TextBlockExt children with the
 * editor through SetTextBlock, and looks up a value for each one whose m_strPatient_VO_Member
 * matches a configured field. Field definitions and values come from clsEditorDomain, which is
 * created at run time from Emr.EditorTool.dll.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Emr.ParpTemplate.Gui;
using Emr.ParpTemplateVO;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;
using System.Reflection;
namespace jalmeDor.EmrEditor.Plug.Custom
{
    public class InsertParagraphTemplateCommand : CommandBase
    {
        #region override CommandBase
        /// <summary>
        /// Holds the template from the last accepted dialog and keeps it after a cancelled dialog,
        /// since it is assigned only on acceptance.
        /// </summary>
        public clsParagraphTemplateVO m_objParagraphTemplateVO = null;
        public override bool m_blnIsEditMode()
        {
            return true;
        }

        public InsertParagraphTemplateCommand()
        {
            this.buttonType = ButtonType.Button;
            this.commandType = CommandType.Custom;
            this.ToolTipText = "插入段落模板";
            this.Command = new RoutedCommand();
            this.ImageSource = "icons/插入段落模板.png";

        }
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is jalmeDor.EmrEditor.Core.BaseEditor)
            {
                jalmeDor.EmrEditor.Core.BaseEditor _Editor = sender as jalmeDor.EmrEditor.Core.BaseEditor;

                frmParagraphTemplateManage _FrmParagraphTemplateManage = new frmParagraphTemplateManage();
                var parentWindow = TreeHelper.TryFindParent<Window>(_Editor);
                if (parentWindow != null)
                    _FrmParagraphTemplateManage.Owner = parentWindow;
                if (_FrmParagraphTemplateManage.ShowDialog() == true)
                {
                    m_objParagraphTemplateVO = _FrmParagraphTemplateManage.m_objParagraphTemplateVO;
                    if (m_objParagraphTemplateVO != null)
                    {
                        // When the caret is not inside a Paragraph, nothing is inserted and only
                        // the focus is restored.
                        if (_Editor.TextBox.CaretPosition.Paragraph != null)
                        {
                            // Only a ParagraphExt whose first inline is an InlineUIContainer is
                            // rebuilt; the paragraph's later inlines are not checked before the
                            // rebuild.
                            if (_Editor.TextBox.CaretPosition.Paragraph is ParagraphExt)
                            {
                                var _Paragraph = (ParagraphExt)_Editor.TextBox.CaretPosition.Paragraph;
                                if (_Paragraph.Inlines.FirstInline is InlineUIContainer)
                                {
                                    // Every inline is deep-copied before the paragraph is cleared.
                                    // Each copy is then added back in the original order in place
                                    // of its source.
                                    var _List = new List<Inline>();
                                    var _SourceList = _Paragraph.Inlines.ToList();
                                    for (int i = 0; i < _SourceList.Count; i++)
                                    {
                                        var _Obj = (Inline)TreeHelper.DeepCopy(_SourceList[i]);
                                        _List.Add(_Obj);

                                    }

                                    _Paragraph.Inlines.Clear();
                                    foreach (var _Element in _List)
                                    {
                                        _Paragraph.Inlines.Add(_Element);
                                        // The casts here throw for an inline that is not an
                                        // InlineUIContainer, or for a sender that is not a
                                        // Controls.Editor. The empty catch skips registration for
                                        // that inline and the loop continues.
                                        try
                                        {
                                            InlineUIContainer _Inline = (InlineUIContainer)_Element;
                                            if (_Inline.Child is TextBlockExt)
                                            {
                                                TextBlockExt _TextBlockExt = (TextBlockExt)_Inline.Child as TextBlockExt;
                                                ((jalmeDor.EmrEditor.Controls.Editor)_Editor).SetTextBlock(_TextBlockExt);
                                            }
                                        }
                                        catch (Exception)
                                        { }
                                    }
                                }

                            }

                            // Template inlines are appended only when the dialog supplied a
                            // paragraph with at least one inline. The caret is moved to the
                            // paragraph end either way.
                            if (_FrmParagraphTemplateManage.m_objParagraph != null && _FrmParagraphTemplateManage.m_objParagraph.Inlines.Count > 0)
                            {
                                DataTable datatable = new DataTable();
                                Assembly CalriNorPubModule = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\Emr.EditorTool.dll");
                                dynamic obj = CalriNorPubModule.CreateInstance("Emr.Editor.clsEditorDomain", true);
                                // The field table is read once per insertion, and the out argument
                                // replaces the DataTable created above. Column 1 is matched
                                // against the member name, and column 0 is passed as the field
                                // key.
                                obj.m_lngGetAllConfigFieldInfo(1, out datatable);

                                foreach (var _Element in _FrmParagraphTemplateManage.m_objParagraph.Inlines)
                                {// 生成一份Inline元素的副本，否则会报 元素重复使用（父元素已经非空）。
                                    Inline _InlineCopy = (Inline)TreeHelper.DeepCopy(_Element);

                                    // Copies go to the end of the caret's paragraph, not to the
                                    // caret position.
                                    _Editor.TextBox.CaretPosition.Paragraph.Inlines.Add(_InlineCopy);
                                    #region 特定字段
                                    if (_InlineCopy is InlineUIContainer)
                                        if ((_InlineCopy as InlineUIContainer).Child is TextBlockExt)
                                        {
                                            // Unlike the loop above, this runs outside try/catch,
                                            // so registration happens only when the sender is a Controls.Editor.
                                            TextBlockExt _TextBlockExt = (TextBlockExt)(_InlineCopy as InlineUIContainer).Child as TextBlockExt;
                                            if (_Editor is jalmeDor.EmrEditor.Controls.Editor)
                                                ((jalmeDor.EmrEditor.Controls.Editor)_Editor).SetTextBlock(_TextBlockExt);
                                            // Lookups need the global patient's registration id;
                                            // without a global patient the fields keep the
                                            // template's text.
                                            if (Emr.Base.Gui.clsEmrPublicMethod.m_objGlobalPatient != null)
                                            {
                                                foreach (DataRow dataRow in datatable.Rows)
                                                {
                                                    // Every matching row triggers its own query. If two
                                                    // rows name the same member, the last non-empty
                                                    // value is the one kept.
                                                    if (_TextBlockExt.m_strPatient_VO_Member == dataRow[1].ToString())
                                                    {
                                                        string _Value = string.Empty;
                                                        obj.m_lngGetConfigFieldBySql(((Emr.ValueObject.clsEmrPatientBaseInfo_VO)Emr.Base.Gui.clsEmrPublicMethod.m_objGlobalPatient).m_strREGISTERID_CHR, dataRow[0].ToString(), out _Value);

                                                        // An empty lookup result leaves the template text
                                                        // unchanged.
                                                        if (!string.IsNullOrEmpty(_Value))
                                                        {
                                                            // This cast writes through TextBlock's Text
                                                            // property. It differs from the assignment above
                                                            // only if TextBlockExt declares its own Text member.
                                                            _TextBlockExt.Text = _Value;
                                                            ((TextBlock)_TextBlockExt).Text = _Value;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    #endregion
                                }
                            }
                        }
                        // ElementEnd places the caret after the paragraph's last inline, which
                        // includes any inlines just appended.
                        if (_Editor.TextBox.CaretPosition.Paragraph != null)
                            _Editor.TextBox.CaretPosition = _Editor.TextBox.CaretPosition.Paragraph.ElementEnd;//刷新光标
                        _Editor.TextBox.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Only a BaseEditor with m_blnEnEdit set enables the command; any other sender disables
        /// it.
        /// </summary>
        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var _Control = sender as BaseEditor;
            if (_Control != null)
                e.CanExecute = _Control.m_blnEnEdit;
            else
                e.CanExecute = false;
        }
        #endregion
    }
}
