/*
 * Operator shows the layout dialog for the view box. On OK it applies high quality and sets
 * m_blnSingleView to false; on any other result it skips both.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class SetLayoutOperator : clsVbOperator
    {
        public SetLayoutOperator(ctlViewBox viewBox)
            : base(viewBox)
      { 
          
      }

        public override void Operator()
        {
            frmLayout layout = new frmLayout(m_viewBox);
            if (layout.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.ApplyHighQuality();
                m_viewBox.m_blnSingleView = false;
            }
        }
    }
}
