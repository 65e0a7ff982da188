using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using jalmeDor.Ins.GZYBProjectApi.Gui;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 带复选框的列头单元格: 在列头中间画一个复选框, 点击时切换勾选状态并触发 OnCheckBoxClicked(参数为切换后的状态).
    /// </summary>
    public class ctlDatagridviewCheckboxHeaderCell : DataGridViewColumnHeaderCell
    {
        private Point m_pntCheckBox;
        private Size m_sizCheckBox;
        private Point m_pntCellLocation;
        private bool m_blnChecked = false;

        /// <summary>
        /// 列头复选框点击事件
        /// </summary>
        public event DatagridviewcheckboxHeaderEventHander OnCheckBoxClicked;

        /// <summary>
        /// 当前勾选状态
        /// </summary>
        public bool Checked
        {
            get { return m_blnChecked; }
            set
            {
                m_blnChecked = value;
                if (this.DataGridView != null) this.DataGridView.InvalidateCell(this);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            m_sizCheckBox = new Size(13, 13);
            m_pntCheckBox = new Point(cellBounds.Location.X + (cellBounds.Width - m_sizCheckBox.Width) / 2,
                cellBounds.Location.Y + (cellBounds.Height - m_sizCheckBox.Height) / 2);
            m_pntCellLocation = cellBounds.Location;
            ControlPaint.DrawCheckBox(graphics, new Rectangle(m_pntCheckBox, m_sizCheckBox),
                m_blnChecked ? ButtonState.Checked : ButtonState.Normal);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            Point p = new Point(e.X + m_pntCellLocation.X, e.Y + m_pntCellLocation.Y);
            if (p.X >= m_pntCheckBox.X && p.X <= m_pntCheckBox.X + m_sizCheckBox.Width
                && p.Y >= m_pntCheckBox.Y && p.Y <= m_pntCheckBox.Y + m_sizCheckBox.Height)
            {
                m_blnChecked = !m_blnChecked;
                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(this, new DatagridviewCheckboxHeaderEventArgs(m_blnChecked));
                }
                if (this.DataGridView != null) this.DataGridView.InvalidateCell(this);
            }
            base.OnMouseClick(e);
        }
    }
}
