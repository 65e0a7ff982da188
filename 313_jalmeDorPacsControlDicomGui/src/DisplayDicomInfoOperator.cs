//显示病人信息
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class DisplayDicomInfoOperator : clsVbOperator
    {
        public DisplayDicomInfoOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }

        public override void Operator()
        {
            // The local name speaks of mark objects, but it holds IsDisplayDicomInfo, and that
            // value decides the direction of the toggle.
            bool blnDisplayMarkObject = m_viewBox.IsDisplayDicomInfo;
            // When the info is displayed, EnableDisplayDicomInfo(0) turns it off and the flag
            // becomes false. Otherwise 1 turns it on and the flag becomes true.
            if (blnDisplayMarkObject)
            {
                m_viewBox.ViewBox.EnableDisplayDicomInfo(0);
                m_viewBox.IsDisplayDicomInfo = false;
            }
            else
            {
                m_viewBox.ViewBox.EnableDisplayDicomInfo(1);
                m_viewBox.IsDisplayDicomInfo = true;
            }
        }
    }
}
