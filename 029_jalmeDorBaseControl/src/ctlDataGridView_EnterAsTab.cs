using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 在当前单元格按回车时触发, CancelJump为true时焦点不移到下一单元格
    /// </summary>
    public delegate void EnterKeyPressInCurrentCell(DataGridViewCell CurrentCell, out bool CancelJump);

    /// <summary>
    /// 表格: 回车键相当于Tab, 移到下一个可编辑的单元格(行末转到下一行首)
    /// </summary>
    public class ctlDataGridView_EnterAsTab : DataGridView
    {
        /// <summary>
        /// 在当前单元格按回车
        /// </summary>
        public event EnterKeyPressInCurrentCell EnterKeyPress;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && (keyData & (Keys.Control | Keys.Alt)) == Keys.None)
            {
                return m_blnEnterAsTab(keyData);
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Control && !e.Alt)
            {
                return m_blnEnterAsTab(e.KeyData);
            }
            return base.ProcessDataGridViewKey(e);
        }

        private bool m_blnEnterAsTab(Keys p_keyData)
        {
            bool blnCancelJump = false;
            if (EnterKeyPress != null)
            {
                EnterKeyPress(this.CurrentCell, out blnCancelJump);
            }
            if (blnCancelJump)
            {
                return true;
            }
            return this.ProcessTabKey((p_keyData & Keys.Shift) == Keys.Shift ? Keys.Tab | Keys.Shift : Keys.Tab);
        }
    }
}
