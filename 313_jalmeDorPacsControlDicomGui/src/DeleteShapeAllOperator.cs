/*
 * Operator deletes every shape in the active cell named by Current and then refreshes only that
 * cell.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class DeleteShapeAllOperator:clsVbOperator
    {
        public DeleteShapeAllOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }
        public override void Operator()
        {
            // VbCurrentInfo is a struct, so this is a copy and both calls use the same index.
            VbCurrentInfo current = m_viewBox.Current;

            m_viewBox.ViewBox.DeleteCellShapes(current.m_activeCellIndex);

            m_viewBox.ViewBox.CellRefresh(current.m_activeCellIndex);
            

        }

    }
}
