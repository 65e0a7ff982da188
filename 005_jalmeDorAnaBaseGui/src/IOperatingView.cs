/*
 * Contract for a view tied to one clsOperation: callers set the operation, start or stop the view,
 * and subscribe to OperationChanged.
 */
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Gui
{
    public interface IOperatingView
    {
        void m_mthSetOperation(clsOperation objOperation);
        /// <summary>
        /// Uses the generic OperationEventHandler, with the OperationEventArgs class that carries a
        /// clsOperation as its type argument.
        /// </summary>
        event OperationEventHandler<OperationEventArgs> OperationChanged;
        void m_mthStart();
        void m_mthStop();
    }
}
