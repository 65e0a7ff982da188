/*
 * Operator calls CellsAutoFit on the view box, then ApplyHighQuality, then DRefresh, so the final
 * redraw shows both earlier steps.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
  public  class AutoFitOperator:clsVbOperator
    {
        public AutoFitOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }

        public override void Operator()
        {

            m_viewBox.ViewBox.CellsAutoFit(); 
            ApplyHighQuality();
            m_viewBox.ViewBox.DRefresh();
        }
    }
}
