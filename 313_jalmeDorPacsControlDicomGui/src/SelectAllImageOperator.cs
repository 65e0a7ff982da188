/*
 * Operator toggles selection of all visible images. IsSelectAll is flipped first, then the
 * matching select or deselect call runs on the view box.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
   public class SelectAllImageOperator:clsVbOperator
    {
       public SelectAllImageOperator(ctlViewBox viewBox)
          : base(viewBox)
      { 
          
      }
       public override void Operator()
       {
           if (!m_viewBox.IsSelectAll)
           {
               m_viewBox.IsSelectAll = true;
               // Exceptions from the select call are swallowed after IsSelectAll has already been
               // set to true.
               try
               {
               m_viewBox.ViewBox.SelectAllVisualImagesStream();
               }
               catch { }
           }
           else
           {
               m_viewBox.IsSelectAll = false;
               m_viewBox.ViewBox.DeselectAllVisualIMagesStream();

           }
       }
    }
}
