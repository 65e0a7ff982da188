using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 本部件补写窗体(无设计器文件)的简单布局: 标签 + 控件依次排入流式面板
    /// </summary>
    internal static class clsFormLayout
    {
        /// <summary>
        /// 顶部/底部条
        /// </summary>
        public static FlowLayoutPanel m_objBar(Control p_ctlParent, DockStyle p_enmDock, int p_intHeight)
        {
            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = p_enmDock;
            bar.Height = p_intHeight;
            bar.Padding = new Padding(4);
            bar.WrapContents = true;
            p_ctlParent.Controls.Add(bar);
            return bar;
        }

        /// <summary>
        /// 标签 + 控件
        /// </summary>
        public static T m_objAdd<T>(Control p_ctlParent, string p_strLabel, T p_ctl, int p_intWidth) where T : Control
        {
            if (!string.IsNullOrEmpty(p_strLabel))
            {
                Label lbl = new Label();
                lbl.Text = p_strLabel;
                lbl.AutoSize = true;
                lbl.Margin = new Padding(6, 8, 0, 0);
                p_ctlParent.Controls.Add(lbl);
            }
            p_ctl.Width = p_intWidth;
            p_ctl.Margin = new Padding(3, 4, 3, 0);
            p_ctlParent.Controls.Add(p_ctl);
            return p_ctl;
        }

        /// <summary>
        /// 按钮
        /// </summary>
        public static jalmeDor.Base.Control.UCButtonEx m_objButton(Control p_ctlParent, string p_strText, System.EventHandler p_evtClick)
        {
            jalmeDor.Base.Control.UCButtonEx btn = new jalmeDor.Base.Control.UCButtonEx();
            btn.Text = p_strText;
            btn.Size = new Size(90, 28);
            btn.Margin = new Padding(3, 2, 3, 0);
            if (p_evtClick != null)
            {
                btn.Click += p_evtClick;
            }
            p_ctlParent.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 只读数据表格
        /// </summary>
        public static DataGridView m_objGrid(Control p_ctlParent, DockStyle p_enmDock)
        {
            DataGridView dgv = new DataGridView();
            dgv.Dock = p_enmDock;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.RowHeadersWidth = 24;
            p_ctlParent.Controls.Add(dgv);
            dgv.BringToFront();
            return dgv;
        }

        /// <summary>
        /// 首列为勾选列(值 "T"/"F")的表格
        /// </summary>
        public static DataGridView m_objCheckGrid(Control p_ctlParent, DockStyle p_enmDock)
        {
            DataGridView dgv = m_objGrid(p_ctlParent, p_enmDock);
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.Name = "colSelect";
            col.HeaderText = "选择";
            col.Width = 40;
            col.TrueValue = "T";
            col.FalseValue = "F";
            dgv.Columns.Add(col);
            // A click is committed at once, so the tick counts before the next button press. Mono's check-box cell
            // stores bool rather than TrueValue; the controllers take "T" or true as ticked (m_blnChecked).
            dgv.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dgv.IsCurrentCellDirty && dgv.CurrentCell != null && dgv.CurrentCell.ColumnIndex == col.Index)
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            return dgv;
        }

        /// <summary>
        /// 勾选列是否勾选: "T" (TrueValue) or true (what Mono's check-box cell stores when clicked)
        /// </summary>
        public static bool m_blnChecked(DataGridViewRow p_objRow)
        {
            object objValue = p_objRow.Cells[0].Value;
            return objValue != null && (objValue.ToString() == "T" || true.Equals(objValue));
        }
    }
}
