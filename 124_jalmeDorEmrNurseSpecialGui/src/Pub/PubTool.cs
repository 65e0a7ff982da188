using System.Windows.Forms;

namespace Pub.Class
{
    /// <summary>
    /// 等待提示: 耗时操作期间显示的提示窗口(s_mthShowWaiting 显示, s_mthCloseWaiting 关闭)
    /// </summary>
    public static class PubTool
    {
        private static Form s_frmWaiting = null;

        /// <summary>
        /// 显示等待提示
        /// </summary>
        public static void s_mthShowWaiting(string p_strMessage)
        {
            s_mthCloseWaiting();
            Form frm = new Form();
            frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ControlBox = false;
            frm.Size = new System.Drawing.Size(260, 80);
            frm.Text = p_strMessage;
            frm.TopMost = true;
            frm.Show();
            s_frmWaiting = frm;
        }

        /// <summary>
        /// 关闭等待提示(没有显示时什么也不做)
        /// </summary>
        public static void s_mthCloseWaiting()
        {
            if (s_frmWaiting != null)
            {
                s_frmWaiting.Close();
                s_frmWaiting.Dispose();
                s_frmWaiting = null;
            }
        }
    }
}
