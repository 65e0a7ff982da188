/*
 * Operator asks the view box for its active cell index and passes that index to BurnActiveShape on
 * the same view box.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class BurnActiveShape : clsVbOperator
    {
        public BurnActiveShape(ctlViewBox viewBox)
            : base(viewBox)
        { 
  
        }

        public override void Operator()
        {
            int index=m_viewBox.ViewBox.GetActiveCellIndex();
                 m_viewBox.ViewBox.BurnActiveShape(index);
             
            
        }
    }
}
