using System.Windows.Forms;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 工伤/商保接口窗体的简单布局: 标签、带标题的输入框与只读表格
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

        /// <summary>
        /// 标题 + 控件加到流式面板
        /// </summary>
        internal static void Add(FlowLayoutPanel p_pnl, string p_strCaption, Control p_ctl, int p_intWidth)
        {
            p_pnl.Controls.Add(Label(p_strCaption));
            p_ctl.Width = p_intWidth;
            p_pnl.Controls.Add(p_ctl);
        }

        internal static Button Button(string p_strText, System.EventHandler p_evt)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.AutoSize = true;
            btn.Click += p_evt;
            return btn;
        }

        internal static FlowLayoutPanel Panel(DockStyle p_enmDock, int p_intHeight)
        {
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = p_enmDock;
            pnl.Height = p_intHeight;
            pnl.WrapContents = true;
            return pnl;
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
