/*
 * Operator rotates the active cell by 90 and adds 90 to that cell's intRotate, so two calls raise
 * it by 180. A zero return from Rotate skips the update and the redraw. Exceptions are logged with
 * a [ViewBox][Operator] prefix and do not propagate.
 */
using System;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class RotateLeftOperator : clsVbOperator
    {
        public RotateLeftOperator(ctlViewBox viewBox)
            : base(viewBox)
      { 
          
      }

        public override void Operator()
        {
            try {

                int nIndex = m_viewBox.Current.m_activeCellIndex;

                if (m_viewBox.ViewBox.Rotate(nIndex, 90) == 0)
                    return;

                m_viewBox.Cells[nIndex].intRotate += 90;
                ApplyHighQuality();
                m_viewBox.ViewBox.CellRefresh(nIndex);


            }
            catch (Exception ex)
            {

                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();

                clsLog.LogError("[ViewBox][Operator]" + ex.Message);
            }
        }
    }
}
