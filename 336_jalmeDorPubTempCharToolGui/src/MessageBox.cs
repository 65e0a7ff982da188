namespace jalmeDor.Pub.TempCharTool.Gui
{
    public static class MessageBox
    {
        /// <summary>
        /// Blocks the caller until the dialog closes, and returns no result.
        /// </summary>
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
    }
}
