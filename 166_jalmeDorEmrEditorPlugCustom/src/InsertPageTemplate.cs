/*
 * Replaces the whole editor document with a page template chosen in a dialog. Executed shows
 * frmSelectPageTemlate with the editor's window as owner. When the dialog is accepted and a
 * template is selected, it parses the template XAML and carries the current document's creation
 * date, case sequence id and time-limit id over. It then swaps the new document in, reapplies the
 * page padding, and refreshes and re-initializes the editor's elements. CanExecute follows the
 * editor's m_blnEnEdit flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Emr.ParpTemplate.Gui;
using Emr.ParpTemplateVO;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;


namespace jalmeDor.EmrEditor.Plug.Custom
{
    public class InsertPageTemplate : CommandBase
    {
        #region override CommandBase
        /// <summary>
        /// Holds the template from the last accepted dialog. It is assigned only on acceptance, so
        /// a cancelled dialog leaves the previous value in place.
        /// </summary>
        public clsPageTemplateVo m_objPageTemplateVO = null;
        public override bool m_blnIsEditMode()
        {
            return true;
        }

        public InsertPageTemplate()
        {
            this.buttonType = ButtonType.Button;
            this.commandType = CommandType.Custom;
            this.ToolTipText = "插入页模板";
            this.Command = new RoutedCommand();
            this.ImageSource = "icons/插入段落模板.png";

        }
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is jalmeDor.EmrEditor.Core.BaseEditor)
            {
                jalmeDor.EmrEditor.Core.BaseEditor _Editor = sender as jalmeDor.EmrEditor.Core.BaseEditor;

                frmSelectPageTemlate frmSelectPageTemlate = new frmSelectPageTemlate();
                var parentWindow = TreeHelper.TryFindParent<Window>(_Editor);
                if (parentWindow != null)
                    frmSelectPageTemlate.Owner = parentWindow;
                if (frmSelectPageTemlate.ShowDialog() == true)
                {
                    m_objPageTemplateVO = frmSelectPageTemlate.m_objPageTemplateVO;
                    if (m_objPageTemplateVO != null)
                    {
                        // Templatecontent must parse to a FlowDocumentExt, because the result of
                        // the cast is dereferenced on the next lines without a null check.
                        object flowDocument = XamlReader.Parse(frmSelectPageTemlate.Templatecontent);//解析xaml
                        var documentExt = flowDocument as FlowDocumentExt;
                        // These values are read from the editor's current document before it is
                        // replaced, so the new document keeps the record's identifiers.
                        documentExt.m_dtmCreatDate = (_Editor.Document as FlowDocumentExt).m_dtmCreatDate;
                        documentExt.m_strCaseSeqId = (_Editor.Document as FlowDocumentExt).m_strCaseSeqId;
                        documentExt.m_strTimeLimitId = (_Editor.Document as FlowDocumentExt).m_strTimeLimitId;


                        // The template's padding is read before the document is assigned and
                        // reapplied afterwards as a new Thickness. Thickness takes left, top,
                        // right, bottom, so top 20, bottom 30, left 10, right 15 becomes
                        // Thickness(10, 20, 15, 30).
                        var top = documentExt.PagePadding.Top;
                        var bottom = documentExt.PagePadding.Bottom;
                        var left = documentExt.PagePadding.Left;
                        var Right = documentExt.PagePadding.Right;

                        _Editor.Document = (jalmeDor.EmrEditor.Elements.FlowDocumentExt)flowDocument;
                        var PagePadding = new Thickness(left, top, Right, bottom);
                        _Editor.Document.PagePadding = PagePadding;
                        // Refresh and element initialization run only after the new document and
                        // its padding are in place.
                        _Editor.m_mthRefresh();
                        _Editor.m_mthInitElement(_Editor.Document);

                    }
                }

                // Focus returns to the text box whether the dialog was accepted or cancelled.
                _Editor.TextBox.Focus();
            }
        }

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
