/*
 * Operator whose Operator body is empty, so running it changes nothing.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class NoneOperator : clsVbOperator
    {
        public NoneOperator(ctlViewBox viewBox)
            : base(viewBox)
        {
        }

        public override void Operator()
        {
   
        }
    }
}
