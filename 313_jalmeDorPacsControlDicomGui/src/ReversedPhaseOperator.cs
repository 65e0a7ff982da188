/*
 * Toggles the active cell between BogusColor 0 and 1 using the per-cell blnBugnosOperator flag,
 * which BugnosOperator also sets.
 */
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class ReversedPhaseOperator : clsVbOperator
    {
        public ReversedPhaseOperator(ctlViewBox viewBox) : base(viewBox) { }
        public override void Operator()
        {
            VbCurrentInfo cInfo = m_viewBox.Current;
            float[] Biangsemau = m_viewBox.m_arrBogusColor;
            int intActiveIndex = cInfo.m_activeCellIndex;
            // When no images are loaded, nothing is toggled or redrawn.
            if (m_viewBox.axViewBox.GetImageCount() == 0)
            {
                return;
            }

            // After any BugnosOperator step the flag is true, so this call resets the cell to 0.
            if (m_viewBox.Cells[intActiveIndex].blnBugnosOperator == true)
            {
                m_viewBox.ViewBox.BogusColor(intActiveIndex, 0);
                m_viewBox.Cells[intActiveIndex].blnBugnosOperator = false;
            }
            else
            {
                m_viewBox.ViewBox.BogusColor(intActiveIndex, 1);
                m_viewBox.Cells[intActiveIndex].blnBugnosOperator = true;
            }
            ApplyHighQuality();
        }
    }
}
