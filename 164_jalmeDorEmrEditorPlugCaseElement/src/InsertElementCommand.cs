/*
 * Lets an editor insert a case element. The command is enabled only while the sender is a
 * BaseEditor whose m_blnEnEdit flag is set. Executing it opens WinCaseElementSelect modally and,
 * when the dialog returns true, builds a MedicalCase at the start of the editor's text selection.
 */
using System.Windows.Input;
using jalmeDor.EmrEditor.Core;

namespace jalmeDor.EmrEditor.Plug.CaseElement
{
    public class InsertElementCommand : CommandBase
    {
        public InsertElementCommand()
        {
            commandType = CommandType.NormalCommand;
            buttonType = ButtonType.CommandButton;
            ToolTipText = "插入病历元素";
            Command = new RoutedCommand();
        }


        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            BaseEditor be = sender as BaseEditor;
            if (be != null)
            {
                if (be.m_blnEnEdit)
                {
                    e.CanExecute = true;
                }
                else
                {
                    e.CanExecute = false;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is BaseEditor)
            {
                BaseEditor be = sender as BaseEditor;
                WinCaseElementSelect winSelect = new WinCaseElementSelect();
                if (winSelect.ShowDialog()==true)
                {
                    // The MedicalCase constructor passes this position to its InlineUIContainer
                    // base, which places the element in the document, so nothing more is done with
                    // the local.
                    MedicalCase Case = new MedicalCase(winSelect.m_objCaseElement, (be.TextBox.Selection.Start));
                }
            }
        }

    }
}
