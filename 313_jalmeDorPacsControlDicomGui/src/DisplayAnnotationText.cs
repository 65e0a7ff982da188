/*
 * Operator toggles annotation text. It reads IsDisplayAnnotationText, calls HideAnnotationText
 * with 1 when the flag is true and 0 when it is false, then stores the flipped flag.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// 是否显示标注文本
    /// </summary>
    public class DisplayAnnotationText : clsVbOperator
    {
        public DisplayAnnotationText(ctlViewBox viewBox)
            : base(viewBox)
      { 
          
      }

        public override void Operator()
        {
            bool blnDisplayTxt = m_viewBox.IsDisplayAnnotationText;
            // The sense is inverted compared with the Enable toggles: this Hide call receives 1 to
            // turn the text off.
            if (blnDisplayTxt)
            {
                m_viewBox.ViewBox.HideAnnotationText(1);
                m_viewBox.IsDisplayAnnotationText = false;
            }
            else
            {
                m_viewBox.ViewBox.HideAnnotationText(0);
                m_viewBox.IsDisplayAnnotationText = true;
            }
        }
    }
}
