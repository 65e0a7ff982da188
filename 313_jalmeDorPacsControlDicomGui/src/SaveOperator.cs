/*
 * Running Operator does nothing. m_strGetFileName returns strpath, which nothing here assigns
 * after its initializer.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
   public   class SaveOperator:clsVbOperator
    {
       private string strpath = "";
       public SaveOperator(ctlViewBox viewBox)
          : base(viewBox)
      { 
          
      }
       public override void Operator()
       { 
          
       }
       public string m_strGetFileName() {

           return strpath;

       }
    }
}
