using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// DataGrid: 可滚动到指定行
    /// </summary>
    public class ctlDataGrid_EnsureVisible : DataGrid
    {
        /// <summary>
        /// 滚动使第p_intRow行可见
        /// </summary>
        public void EnsureVisible(int p_intRow)
        {
            if (p_intRow < 0)
            {
                return;
            }
            int intVisible = System.Math.Max(1, this.VisibleRowCount);
            int intFirst = this.VertScrollBar.Value;
            if (p_intRow >= intFirst && p_intRow < intFirst + intVisible)
            {
                return;
            }
            int intTarget = p_intRow < intFirst ? p_intRow : p_intRow - intVisible + 1;
            this.GridVScrolled(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, System.Math.Max(0, intTarget)));
        }
    }
}
