/*
 * Wraps a COM object's connection-point container so that event sinks for one fixed event
 * interface can be attached. The constructor stores the container, Init looks up the matching
 * connection point and creates an empty sink list, and Dispose cleans up.
 */
namespace P2PMonWaveDrawerLib
{
    internal sealed partial class _DP2PMonWaveDrawerEvents_EventProvider : global::P2PMonWaveDrawerLib._DP2PMonWaveDrawerEvents_Event, global::System.IDisposable
    {
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The interface ID is built from raw bytes and passed by ref, as FindConnectionPoint
            // requires.
            global::System.Guid riid = new global::System.Guid(new byte[]{ (byte)145, (byte)189, (byte)51, (byte)44, (byte)69, (byte)173, (byte)220, (byte)65, (byte)154, (byte)28, (byte)8, (byte)26, (byte)116, (byte)191, (byte)110, (byte)226 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // The sink list starts empty and is created fresh on each Init call.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        
        public _DP2PMonWaveDrawerEvents_EventProvider(object connectionPointContainer)
        {
            // A null argument is stored as null, while an object without this COM interface makes
            // the cast throw InvalidCastException.
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            this.Finalize();
            // This stops the garbage collector from running the finalizer again after Dispose has
            // already done the cleanup.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
