using System.Windows.Forms;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保查询窗体的简单布局：标签与只读表格
    /// </summary>
    internal static class clsFormLayout
    {
        internal static Label Label(string p_strText)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.AutoSize = true;
            lbl.Margin = new Padding(6, 8, 0, 0);
            return lbl;
        }

        internal static void Grid(DataGridView p_dgv)
        {
            p_dgv.Dock = DockStyle.Fill;
            p_dgv.ReadOnly = true;
            p_dgv.AllowUserToAddRows = false;
            p_dgv.AllowUserToDeleteRows = false;
            p_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            p_dgv.MultiSelect = false;
            p_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }
    }
}
