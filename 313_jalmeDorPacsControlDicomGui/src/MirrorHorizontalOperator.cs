/*
 * Operator mirrors the active cell with Mirror(index, 1). A zero return ends the operation;
 * otherwise it applies high quality and refreshes that cell.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class MirrorHorizontalOperator : clsVbOperator
    {
        public MirrorHorizontalOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }

        public override void Operator()
        {
            int nIndex =m_viewBox.Current.m_activeCellIndex;
            if (m_viewBox.ViewBox.Mirror(nIndex, 1) == 0)
                return;

            this.ApplyHighQuality();
            m_viewBox.ViewBox.CellRefresh(nIndex);
        
        }
    }
}
