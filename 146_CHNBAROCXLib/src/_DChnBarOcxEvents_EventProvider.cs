/*
 * Connects to a COM object's outgoing event interface through its connection-point container. The
 * constructor only stores the container, and Init later looks up the connection point and creates
 * an empty sink list, so Init must run before any sink is used.
 */
#pragma warning disable 1591

namespace CHNBAROCXLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _DChnBarOcxEvents_EventProvider : _DChnBarOcxEvents_Event, IDisposable
    {
        
        //Local storage...
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Stays null until Init runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;
        private IConnectionPoint m_ConnectionPoint = null;

        private void Init()
        {
            IConnectionPoint pConnPoint=null;
            Guid TempGUID = new System.Guid(new byte[] { 
                0xaa, 0x20, 0x2b, 0x66, 0xdf, 0x67, 0xd8, 0x11, 0xbf, 0x95, 0x00, 0x50, 0xeb, 0x03, 0x65, 0x9b });
            //look up the connection point we need...
            this.m_ConnectionPointContainer.FindConnectionPoint(ref TempGUID,out pConnPoint);
            //Save for later...
            this.m_ConnectionPoint = (IConnectionPoint)pConnPoint;
            //The list of sinks to be informed of events
            this.m_aEventSinkHelpers = new ArrayList();
            return;
        }

        public _DChnBarOcxEvents_EventProvider(object rcw)
        {
            // A non-null object lacking IConnectionPointContainer throws InvalidCastException
            // here; null passes the cast and is stored as null.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)rcw;
        }

        public void Dispose()
        {
            this.Finalize();
            // Stops the runtime from finalizing this object again after the explicit call above.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
#pragma warning restore 1591
