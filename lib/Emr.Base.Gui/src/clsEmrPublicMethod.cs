using System.Windows.Forms;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// EMR 公共方法: 提示框
    /// </summary>
    public class clsEmrPublicMethod
    {
        private const string c_strCaption = "电子病历";

        /// <summary>
        /// 信息提示框(确定)
        /// </summary>
        public static DialogResult ShowInformationMessageBox(string p_strMessage)
        {
            return MessageBox.Show(p_strMessage, c_strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 信息提示框(指定按钮)
        /// </summary>
        public static DialogResult ShowInformationMessageBox(string p_strMessage, MessageBoxButtons p_enmButtons)
        {
            return MessageBox.Show(p_strMessage, c_strCaption, p_enmButtons, MessageBoxIcon.Information);
        }
    }
}
