
namespace Emr.Editor
{
    /// <summary>
    /// 书写助手：打开特殊字符窗口 (frmSpecialCharacter)，确定后把所选字符插入编辑器光标处。
    /// </summary>
    public class OpenWriteHelperCommand
    {
        public void OpenSpecialCharacter(jalmeDor.EmrEditor.Controls.Editor p_objEditor)
        {
            if (p_objEditor == null || !p_objEditor.m_blnEnEdit)
                return;
            frmSpecialCharacter frm = new frmSpecialCharacter();
            frm.TShow();
            if (frm.ShowDialog() == true && !string.IsNullOrEmpty(frm.strReturn))
                p_objEditor.TextBox.CaretPosition.InsertTextInRun(frm.strReturn);
        }
    }
}
