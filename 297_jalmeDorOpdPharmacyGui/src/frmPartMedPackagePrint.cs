/*
 * Copies the drug lines of a caller's ListView into a grid where the first column holds a "T"/"F"
 * tick, lets the user tick rows and choose whether to print a summary sheet, and ends with
 * DialogResult.OK only when at least one row is ticked. The grid is internal and m_blnAll is
 * public, so the caller can read the ticked rows and the summary choice once the dialog returns.
 * Clicking the first column header ticks or inverts the ticks, and the P and C keys act as the two
 * toolbar buttons.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 药剂处方发药窗口
    /// 用于发药给患者时,选择需要打印的药袋
    /// </summary>
    public partial class frmPartMedPackagePrint : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// 是否汇总
        /// </summary>
        public bool m_blnAll = false;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public frmPartMedPackagePrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重载构造函数
        /// 用于显示上一个窗体listview中的数据
        /// </summary>
        public frmPartMedPackagePrint(ListView lv)
        {
            InitializeComponent();
            // Must follow InitializeComponent, since the fill writes into the designer-created
            // grid and its named lot-number column.
            this.m_mthFillDataGridViewWithListview(lv);
        }

        /// <summary>
        /// 根据listview的集合加载datagridview的明细数据信息
        /// </summary>
        /// <param name="lv"></param>
        private void m_mthFillDataGridViewWithListview(ListView lv)
        {
            this.m_dgvDetailInfo.Rows.Clear();

            // One buffer is reused for every row, and each slot is overwritten before the row is
            // added. Slot 0 is the tick, slots 1 to 14 follow the grid's 15 columns in order.
            string[] strAddinfo = new string[15];
            // The lot-number column is shown only when the source ListView's seventeenth column is
            // visible, so the ListView needs at least 17 columns.
            m_dgvDetailInfo.Columns["colLotno"].Visible = lv.Columns[16].Width > 0; //挂网不显示批号
            for (int i = 0; i < lv.Items.Count; i++)
            {
                // Every copied row starts ticked.
                strAddinfo[0] = "T";
                strAddinfo[1] = lv.Items[i].SubItems[0].Text;
                strAddinfo[2] = lv.Items[i].SubItems[1].Text;
                strAddinfo[3] = lv.Items[i].SubItems[2].Text;
                strAddinfo[4] = lv.Items[i].SubItems[3].Text;
                strAddinfo[5] = lv.Items[i].SubItems[4].Text;
                strAddinfo[6] = lv.Items[i].SubItems[5].Text;
                strAddinfo[7] = lv.Items[i].SubItems[6].Text;
                strAddinfo[8] = lv.Items[i].SubItems[7].Text;
                strAddinfo[9] = lv.Items[i].SubItems[8].Text;
                strAddinfo[10] = lv.Items[i].SubItems[9].Text;
                strAddinfo[11] = lv.Items[i].SubItems[10].Text;
                strAddinfo[12] = lv.Items[i].SubItems[11].Text;
                strAddinfo[13] = lv.Items[i].SubItems[12].Text;
                // The lot number comes from sub-item 16, skipping sub-items 13 to 15, so each item
                // needs at least 17 sub-items.
                strAddinfo[14] = lv.Items[i].SubItems[16].Text;
                m_dgvDetailInfo.Rows.Add(strAddinfo);
                // Each new row keeps the background colour of its source ListView item.
                m_dgvDetailInfo.Rows[m_dgvDetailInfo.Rows.Count - 1].DefaultCellStyle.BackColor = lv.Items[i].BackColor;
            }
            m_dgvDetailInfo.Refresh();
        }

        /// <summary>
        /// 调整datagridview显示列的顺序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPartMedPackagePrint_Load(object sender, EventArgs e)
        {
            // Setting a DisplayIndex shifts the other columns, so the final on-screen order
            // depends on the order of these statements, not just their values. For example, the
            // last one moves the lot number to position 4 after the others are placed.
            this.m_dgvDetailInfo.Columns[1].DisplayIndex = 1;
            this.m_dgvDetailInfo.Columns[2].DisplayIndex = 2;
            this.m_dgvDetailInfo.Columns[3].DisplayIndex = 6;
            this.m_dgvDetailInfo.Columns[4].DisplayIndex = 7;
            this.m_dgvDetailInfo.Columns[5].DisplayIndex = 3;
            this.m_dgvDetailInfo.Columns[6].DisplayIndex = 8;
            this.m_dgvDetailInfo.Columns[7].DisplayIndex = 9;
            this.m_dgvDetailInfo.Columns[8].DisplayIndex = 10;
            this.m_dgvDetailInfo.Columns[9].DisplayIndex = 4;
            this.m_dgvDetailInfo.Columns[10].DisplayIndex = 5;
            this.m_dgvDetailInfo.Columns[11].DisplayIndex = 11;
            this.m_dgvDetailInfo.Columns[12].DisplayIndex = 12;
            this.m_dgvDetailInfo.Columns[13].DisplayIndex = 13;
            this.m_dgvDetailInfo.Columns[14].DisplayIndex = 4;
        }

        /// <summary>
        /// 全选datagridview的数据信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvDetailInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the tick column's header acts as a button. Its header text holds the state, so
            // renaming "全选" or "反选" changes the behaviour.
            if (e.ColumnIndex == 0)
            {
                if (m_dgvDetailInfo.Rows.Count == 0) return;

                // The current cell is moved to column 1 of each row in turn, keeping it off the
                // tick column while values change.
                this.m_dgvDetailInfo.CurrentCell = this.m_dgvDetailInfo.Rows[0].Cells[1];
                // First click: tick every row and switch the header to "反选". The next click
                // inverts each row rather than clearing all, so after a select-all it clears every
                // tick.
                if (this.m_dgvDetailInfo.Columns[e.ColumnIndex].HeaderText.Trim() == "全选")
                {
                    this.m_dgvDetailInfo.Columns[e.ColumnIndex].HeaderText = "反选";
                    for (int i = 0; i < this.m_dgvDetailInfo.Rows.Count; i++)
                    {
                        this.m_dgvDetailInfo.Rows[i].Cells[0].Value = "T";
                        this.m_dgvDetailInfo.CurrentCell = this.m_dgvDetailInfo.Rows[i].Cells[1];

                    }
                }
                else
                {
                    this.m_dgvDetailInfo.Columns[e.ColumnIndex].HeaderText = "全选";
                    for (int i = 0; i < this.m_dgvDetailInfo.Rows.Count; i++)
                    {
                        if (this.m_dgvDetailInfo.Rows[i].Cells[0].Value.ToString() == "T")
                        {
                            this.m_dgvDetailInfo.Rows[i].Cells[0].Value = "F";
                        }
                        else
                        {
                            this.m_dgvDetailInfo.Rows[i].Cells[0].Value = "T";
                        }
                        this.m_dgvDetailInfo.CurrentCell = this.m_dgvDetailInfo.Rows[i].Cells[1];
                    }
                }
            }
        }

        /// <summary>
        /// 打印药袋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            bool blnPrint = false;
            // Commits a pending checkbox edit so the tick just clicked is counted.
            m_dgvDetailInfo.EndEdit();
            for (int i = 0; i < m_dgvDetailInfo.Rows.Count; i++)
            {
                if (m_dgvDetailInfo.Rows[i].Cells[0].Value.ToString() == "T")
                {
                    blnPrint = true;
                }
            }
            if (blnPrint)
            {
                this.m_blnAll = m_cbxAll.Checked;
                // With the form shown as a dialog, setting DialogResult closes it and hands the OK
                // result to the caller, after m_blnAll is taken from the summary checkbox.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Nothing ticked: the form stays open and only a warning is shown.
                MessageBox.Show("请选择要打印药袋的药品！", "康宁医讯温馨提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 快捷键打印药袋或关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPartMedPackagePrint_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its controls. Only KeyCode is
            // checked, so P or C with or without Alt triggers the buttons.
            if (Keys.P == e.KeyCode)
            {
                this.m_btnPrint.PerformClick();
            }
            else if (Keys.C == e.KeyCode)
            {
                this.m_btnExit.PerformClick();
            }
        }
    }
}
