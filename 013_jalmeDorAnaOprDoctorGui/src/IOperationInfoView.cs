/*
 * A dockable document view that additionally accepts an operation requisition.
 */
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
  public interface IOperationInfoView
     : IDocumentView, IDockContent
	{
		void m_mthSetRequisition(clsOperationRequisition p_objRequisition);
	}

}
