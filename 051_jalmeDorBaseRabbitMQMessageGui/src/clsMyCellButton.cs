using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// 表格单元格上的选择按钮: 当前单元格在指定列时, 在单元格右侧显示"..."按钮,
    /// 点击弹出消息类别菜单 (SetDataSource 给的有效类别), 选中后把类别ID写入该单元格。
    /// </summary>
    public class clsMyCellButton
    {
        private readonly DataGridView m_dgvOwner;
        private readonly string m_strColumnName;
        private readonly Button m_btnCell;
        private List<clsMsgType_VO> m_lstMsgTypeVo;

        public clsMyCellButton(DataGridView p_dgvOwner, string p_strColumnName)
        {
            m_dgvOwner = p_dgvOwner;
            m_strColumnName = p_strColumnName;
            m_btnCell = new Button();
            m_btnCell.Text = "...";
            m_btnCell.Visible = false;
            m_btnCell.FlatStyle = FlatStyle.Flat;
            m_btnCell.Click += m_btnCell_Click;
            m_dgvOwner.Controls.Add(m_btnCell);
            m_dgvOwner.CurrentCellChanged += (s, e) => m_mthPlaceButton();
            m_dgvOwner.Scroll += (s, e) => m_mthPlaceButton();
            m_dgvOwner.ColumnWidthChanged += (s, e) => m_mthPlaceButton();
        }

        /// <summary>
        /// 设置可选的消息类别 (可在后台线程调用: 只保存列表)
        /// </summary>
        public void SetDataSource(List<clsMsgType_VO> p_lstMsgTypeVo)
        {
            m_lstMsgTypeVo = p_lstMsgTypeVo;
        }

        private void m_mthPlaceButton()
        {
            DataGridViewCell cell = m_dgvOwner.CurrentCell;
            if (cell == null || m_dgvOwner.Columns[cell.ColumnIndex].Name != m_strColumnName)
            {
                m_btnCell.Visible = false;
                return;
            }
            Rectangle rect = m_dgvOwner.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
            if (rect.Width == 0 || rect.Height == 0)
            {
                m_btnCell.Visible = false;
                return;
            }
            m_btnCell.Bounds = new Rectangle(rect.Right - rect.Height, rect.Top, rect.Height, rect.Height);
            m_btnCell.Visible = true;
        }

        private void m_btnCell_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = m_dgvOwner.CurrentCell;
            if (cell == null || m_lstMsgTypeVo == null)
            {
                return;
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (clsMsgType_VO vo in m_lstMsgTypeVo)
            {
                if (vo.STATUS_INT != "1")
                {
                    continue;
                }
                ToolStripMenuItem item = new ToolStripMenuItem(vo.MSG_TYPE_ID_CHR + "  " + vo.MSG_TYPE_NAME_CHR);
                string strId = vo.MSG_TYPE_ID_CHR;
                item.Click += delegate { cell.Value = strId; };
                menu.Items.Add(item);
            }
            menu.Show(m_btnCell, new Point(0, m_btnCell.Height));
        }
    }
}
