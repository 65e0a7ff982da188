/*
 * Opens a result-picking dialog that is loaded at run time and puts the text it returns into the
 * editor. Executed finds a registration id from the editor or the global patient, loads the dialog
 * from Emr.EditorTool.dll, makes the editor's window its owner, and then either hands the dialog
 * the editor or inserts the dialog's m_strReturn text itself. CanExecute turns the command on only
 * for a BaseEditor whose m_blnEnEdit is true.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;
using System.Reflection;

namespace jalmeDor.EmrEditor.Plug.Custom
{
    public class AddLisCheckResultCommand : CommandBase
    {


        #region override CommandBase
        public override bool m_blnIsEditMode()
        {
            return true;
        }

        public AddLisCheckResultCommand()
        {
            this.buttonType = ButtonType.Button;
            this.commandType = CommandType.Custom;
            this.ToolTipText = "插入检验结果";
            this.Command = new RoutedCommand();
            this.ImageSource = "icons/插入检验结果.png";

        }
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is jalmeDor.EmrEditor.Core.BaseEditor)
            {

                jalmeDor.EmrEditor.Core.BaseEditor _Editor = sender as jalmeDor.EmrEditor.Core.BaseEditor;
                // With no global patient and an empty m_strCrRegister there is no registration id
                // to load, so no dialog opens.
                if (Emr.Base.Gui.clsEmrPublicMethod.m_objGlobalPatient == null && string.IsNullOrEmpty(_Editor.m_strCrRegister))
                    return;

                // The dialog type is looked up by name, ignoring case, and used through dynamic.
                // Members such as LoadData, Owner and m_strReturn are therefore bound only at run
                // time.
                Assembly CalriNorPubModule = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\Emr.EditorTool.dll");
                dynamic obj = CalriNorPubModule.CreateInstance("Emr.Editor.frmDataReference", true);

                // A non-empty m_strCrRegister wins; otherwise the global patient's
                // m_strREGISTERID_CHR is used.
                if (string.IsNullOrEmpty(_Editor.m_strCrRegister))
                {
                    obj.LoadData(((Emr.ValueObject.clsEmrPatientBaseInfo_VO)Emr.Base.Gui.clsEmrPublicMethod.m_objGlobalPatient).m_strREGISTERID_CHR, 2);
                }
                else
                {
                    obj.LoadData(_Editor.m_strCrRegister, 2);
                }
                Window parentWindow = TreeHelper.TryFindParent<Window>(_Editor);
                if (parentWindow != null)
                {
                    obj.Owner = parentWindow;
                } 
                // This compares the exact runtime type name. For a Controls.Editor the dialog is
                // bound to the editor and its result is ignored here; any other BaseEditor gets
                // the returned text inserted below.
                if (sender.GetType().ToString() == "jalmeDor.EmrEditor.Controls.Editor")
                {
                    if (sender is jalmeDor.EmrEditor.Controls.Editor)
                        obj.BindingParentWindow((jalmeDor.EmrEditor.Controls.Editor)sender);
                    obj.ShowDialog();
                }
                else
                { 
                    if (obj.ShowDialog() == true)
                    {
                        // Collapsing the selection to its end makes the next assignment insert
                        // after any selected text instead of replacing it.
                        _Editor.TextBox.Selection.Select(_Editor.TextBox.Selection.End, _Editor.TextBox.Selection.End);//获取最面光标位置 

                        var _TextSelection = _Editor.TextBox.Selection;//元素 
                        _TextSelection.Text = obj.m_strReturn;
                        // The caret moves behind the inserted text so that typing continues after
                        // it.
                        _Editor.TextBox.CaretPosition = _Editor.TextBox.Selection.End;
                        _Editor.TextBox.Focus();  
                    } 
                }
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
