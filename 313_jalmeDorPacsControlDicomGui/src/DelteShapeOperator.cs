/*
 * Operator deletes the active shape in the active cell, with both indices taken from one copy of
 * Current. It then refreshes only that cell, so the other cells are not redrawn.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// 清楚当前操作在进行画图的时候，delete健对应的操作，即清除当前画的图像
    /// </summary>
   public class DelteShapeOperator:clsVbOperator
    {
       public DelteShapeOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }

        /// <summary>
        /// 删除当前活动的shape，并刷新
        /// </summary>
        public override void Operator()
        {
            VbCurrentInfo current = m_viewBox.Current;
            m_viewBox.ViewBox.DeleteShape(
                (uint)current.m_activeCellIndex, (uint)current.m_activeShapeIndex);
            m_viewBox.ViewBox.CellRefresh(current.m_activeCellIndex);

        }

    }
}
