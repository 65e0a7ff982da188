/*
 * Operator opens frmMegre on axViewBox with the argument "MA" and applies high quality only when
 * the dialog returns OK.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class SetMegreOperator : clsVbOperator
    { 
        public SetMegreOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
        }

        public override void Operator()
        {
            frmMegre megre = new frmMegre(m_viewBox.axViewBox, "MA");

            if (megre.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //重新贴图
                this.ApplyHighQuality();

            }
        }
    }
}
