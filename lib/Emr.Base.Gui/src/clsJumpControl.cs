using System.Windows.Forms;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 焦点跳转: 在给定的控件上按下指定键时, 焦点按数组顺序移到下一个控件(最后一个不再跳转)
    /// </summary>
    public partial class clsJumpControl
    {
        private System.Windows.Forms.Control[] m_ctlArr;
        private Keys m_keyJump;

        public clsJumpControl(Form p_frmOwner, System.Windows.Forms.Control[] p_ctlArr, Keys p_keyJump)
        {
            m_ctlArr = (p_ctlArr == null) ? new System.Windows.Forms.Control[0] : p_ctlArr;
            m_keyJump = p_keyJump;
            foreach (System.Windows.Forms.Control ctl in m_ctlArr)
            {
                if (ctl != null)
                {
                    ctl.KeyDown += new KeyEventHandler(m_mthControl_KeyDown);
                }
            }
        }

        private void m_mthControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != m_keyJump)
            {
                return;
            }
            // 多行文本框里的回车保留为换行
            TextBoxBase txt = sender as TextBoxBase;
            if (txt != null && txt.Multiline && e.KeyCode == Keys.Return)
            {
                return;
            }
            int intIndex = System.Array.IndexOf(m_ctlArr, sender);
            for (int i = intIndex + 1; i < m_ctlArr.Length; i++)
            {
                if (m_ctlArr[i] != null && m_ctlArr[i].CanFocus)
                {
                    m_ctlArr[i].Focus();
                    e.Handled = true;
                    return;
                }
            }
        }
    }
}
