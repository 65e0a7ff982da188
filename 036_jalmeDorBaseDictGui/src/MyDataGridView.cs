using System.Windows.Forms;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// 诊疗项目的收费项目表格：回车记为 m_blKeyEnter 并转为Tab(结束编辑、移到下一格)，
    /// frmOrderdic 在 CellEndEdit 中据此决定是否弹出收费项目列表
    /// </summary>
    public class MyDataGridView : DataGridView
    {
        /// <summary>
        /// 收费项目耗材合计的标签(由 frmOrderdic 绑定)
        /// </summary>
        public Label lblSumMoney;

        /// <summary>
        /// 最近一次编辑是否以回车结束
        /// </summary>
        public bool m_blKeyEnter = false;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                m_blKeyEnter = true;
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
