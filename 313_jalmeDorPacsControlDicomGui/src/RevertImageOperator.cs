//撤消对该图像进得各种操作
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
  public class RevertImageOperator:clsVbOperator
    {
      public RevertImageOperator(ctlViewBox viewBox)
          : base(viewBox)
      { 
          
      }

      public override void Operator()
      {
          // The index comes from the control itself, not from Current as in the rotate and mirror
          // operators.
          int index = m_viewBox.axViewBox.GetActiveCellIndex();

          // A zero return from SetCellGt ends the operation before any stored cell state is read.
          if (m_viewBox.axViewBox.SetCellGt(
              index, 1, 0, 0) == 0)
              return;

          CellWindow  cellProperties = m_viewBox.Cells[index];
          bool blnRefresh = false;
          // A BogusColor state flagged on the cell is turned off with argument 0, its flag is
          // cleared, and a redraw is requested.
          if (cellProperties.blnBugnosOperator)
          {
              m_viewBox.ViewBox.BogusColor(index,0);
              cellProperties.blnBugnosOperator = false;
              blnRefresh = true;

          }
          // A stored nonzero width is reapplied together with the stored center through Window.
          if (cellProperties.fltWidth != 0 && cellProperties.fltWidth != 0)
          {
              m_viewBox.ViewBox.Window(
                  (uint)index,
                  cellProperties.fltWidth,
                  cellProperties.fltCenter);
              blnRefresh = true;

          }

        
          // ApplyHqiService(0) and DRefresh run only if one of the two steps above changed
          // something.
          if (blnRefresh)
          {
              m_viewBox.ViewBox.ApplyHqiService(0);
              m_viewBox.ViewBox.DRefresh();
          }
      }
    }
}
