/*
 * Operator clears the view box data with ClearData and then calls ResetAllCells, in that order. It
 * does not redraw anything itself.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// 所有图像相应的Shape删除
    /// </summary>
    public class ClearImageAllOperator:clsVbOperator
    {
        public ClearImageAllOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }

        public override void Operator()
        { 
             m_viewBox.ViewBox.ClearData();
             m_viewBox.ViewBox.ResetAllCells();
        }
    }
}
