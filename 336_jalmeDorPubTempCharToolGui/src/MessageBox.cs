/*
 * Takes the place of the WinForms MessageBox inside this namespace: the two message-only overloads
 * show a modal MessageBoxForm, while the buttons overload uses the standard dialog to return the
 * user's choice.
 */
namespace jalmeDor.Pub.TempCharTool.Gui
{
    public static class MessageBox
    {
        public static void Show(string message,string title)
        {
            MessageBoxForm messageBoxForm = new MessageBoxForm(message, title);
            messageBoxForm.ShowDialog();
        }
        public static void Show(string message)
        {
            MessageBoxForm messageBoxForm = new MessageBoxForm(message);
            messageBoxForm.ShowDialog();
        }
        /// <summary>
        /// 需要用户选择（是/否/取消）的提示，返回所选按钮
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(string message, string title, System.Windows.Forms.MessageBoxButtons buttons)
        {
            // Fully qualified, because the bare name would resolve back to this class.
            return System.Windows.Forms.MessageBox.Show(message, title, buttons);
        }
    }
}
