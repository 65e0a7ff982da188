/*
 * The settings dialog runs in the constructor, so creating this operator shows it immediately;
 * Operator is not overridden here. The dialog is prefilled with the ratio, X and Y. On OK the
 * three texts are parsed and passed to SetPartialScaleSize.
 */
using System;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class MagnifierSettingOperator : clsVbOperator
    {
        public MagnifierSettingOperator(ctlViewBox viewBox)
            : base(viewBox)
        {
            frmMagnifierSetting fms = new frmMagnifierSetting();
            fms.m_txtRatio.Text=viewBox.m_intMagnifierRatio.ToString();
            fms.m_txtX.Text = viewBox.m_intMagnifierX.ToString();
            fms.m_txtY.Text = viewBox.m_intMagnifierY.ToString();
           
            if (fms.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // A non-numeric entry throws and is swallowed. Values assigned before it stay:
                    // a valid ratio is kept even if X fails, and SetPartialScaleSize is skipped.
                    viewBox.m_intMagnifierRatio = Convert.ToInt32(fms.m_txtRatio.Text);
                    viewBox.m_intMagnifierX = Convert.ToInt32(fms.m_txtX.Text);
                    viewBox.m_intMagnifierY = Convert.ToInt32(fms.m_txtY.Text);
                    viewBox.axViewBox.SetPartialScaleSize(
                        viewBox.m_intMagnifierX,
                        viewBox.m_intMagnifierY,
                       viewBox.m_intMagnifierRatio);
                }
                catch { }

            }
        }
    }
}
