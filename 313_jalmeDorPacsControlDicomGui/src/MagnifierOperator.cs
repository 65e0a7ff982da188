/*
 * Operator toggles the partial-scale magnifier. It flips blnMagnifier, enables or disables partial
 * scaling to match, and reapplies the stored X, Y and ratio. It then applies high quality and
 * refreshes the active cell.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class MagnifierOperator : clsVbOperator
    {
        public MagnifierOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
        }

        public override void Operator()
        {
            m_viewBox.blnMagnifier=!m_viewBox.blnMagnifier;
            m_viewBox.axViewBox.EnablePartialScale(m_viewBox.blnMagnifier);
            m_viewBox.axViewBox.SetPartialScaleSize(
                m_viewBox.m_intMagnifierX,
                m_viewBox.m_intMagnifierY,
                m_viewBox.m_intMagnifierRatio);
            ApplyHighQuality();
            m_viewBox.axViewBox.CellRefresh(m_viewBox.Current.m_activeCellIndex);

        }
    }
}
