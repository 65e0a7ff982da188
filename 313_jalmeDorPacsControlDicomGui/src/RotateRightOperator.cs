/*
 * Operator rotates the active cell by -90 and adds -90 to its intRotate, so a left turn followed
 * by a right turn restores the original value. A zero return from Rotate skips the update and the
 * refresh. Exceptions are logged, not rethrown.
 */
using System;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class RotateRightOperator : clsVbOperator
    {
        public RotateRightOperator(ctlViewBox viewBox)
            : base(viewBox)
      { 
          
      }
        public override void Operator()
        {
            try
            {

                int nIndex = m_viewBox.Current.m_activeCellIndex;
                if (m_viewBox.ViewBox.Rotate(nIndex, -90) == 0)
                    return;

                m_viewBox.Cells[nIndex].intRotate += -90;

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
