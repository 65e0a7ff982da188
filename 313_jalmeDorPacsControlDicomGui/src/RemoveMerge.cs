/*
 * Operator reads the active cell index from the view box and calls RemoveMerge with it, without
 * refreshing anything itself.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// 删除合并面板
    /// </summary>
    public class RemoveMerge : clsVbOperator
    {
        public RemoveMerge(ctlViewBox viewBox)
            : base(viewBox)
      { 
          
      }

        public override void Operator()
        {

            int index = m_viewBox.ViewBox.GetActiveCellIndex();

            m_viewBox.ViewBox.RemoveMerge(index);
        }
    }
}
