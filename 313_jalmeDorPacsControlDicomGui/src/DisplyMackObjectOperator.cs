//显示病理标示
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class DisplyMackObjectOperator : clsVbOperator
    {
        public DisplyMackObjectOperator(ctlViewBox viewBox)
            : base(viewBox)
      { 
          
      }

        public override void Operator()
        {
            // The flag read here chooses the direction, and it is flipped only after the control
            // has been called.
            bool blnDisplayMarkObject = m_viewBox.IsDisplayMarkObject;
            // EnableDisplayMarkObjects receives 0 when the marks are shown and 1 when they are
            // hidden, so the control follows the new flag value.
            if (blnDisplayMarkObject)
            {
                m_viewBox.ViewBox.EnableDisplayMarkObjects(0);
                m_viewBox.IsDisplayMarkObject = false;
            }
            else
            {
                m_viewBox.ViewBox.EnableDisplayMarkObjects(1);
                m_viewBox.IsDisplayMarkObject = true;
            }
        }
    }
}
