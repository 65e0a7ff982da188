/*
 * Operator mirrors the active cell with Mirror(index, 0), the other value from the horizontal
 * operator. A zero return stops before ApplyHighQuality and the cell refresh.
 */
using System.Windows .Forms ;
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class MirrorVerticalOperator : clsVbOperator
    {
        public MirrorVerticalOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }

        public override void Operator()
        {
            int nIndex =m_viewBox.Current.m_activeCellIndex;
            if (m_viewBox.ViewBox.Mirror(nIndex, 0) == 0)
                return;
            ApplyHighQuality();
            m_viewBox.ViewBox.CellRefresh(nIndex);

        }
    }
}
