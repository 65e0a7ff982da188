/*
 * Links managed event handlers to a COM object's outgoing event interface through COM connection
 * points. The constructor only casts the given object to IConnectionPointContainer, so Init must
 * run before the connection point or the sink list is used.
 */
namespace cressWSDLLLib
{
    internal sealed partial class _IDWCressComEvents_EventProvider : _IDWCressComEvents_Event, System.IDisposable
    {

        /// <summary>
        /// Set by the constructor, whose cast throws InvalidCastException when the object lacks
        /// this COM interface.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Stays null until Init runs.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;

        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes.
            System.Guid IID__IDWCressComEvents = new System.Guid(new byte[] {
                        28,
                        247,
                        11,
                        25,
                        185,
                        113,
                        4,
                        73,
                        182,
                        14,
                        182,
                        84,
                        188,
                        152,
                        74,
                        21});
            // A failing HRESULT from this call surfaces as an exception, which leaves both fields
            // below unset.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID__IDWCressComEvents, out pCP);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public _IDWCressComEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            this.Finalize();
            // Stops the runtime from finalizing this object again after Dispose.
            System.GC.SuppressFinalize(this);
        }
    }
}
