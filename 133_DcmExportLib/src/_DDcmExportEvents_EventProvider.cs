/*
 * Wraps a COM object as an event source: the constructor keeps it as a connection point container,
 * Init looks up one connection point on it and starts an empty sink helper list, and Dispose runs
 * finalization at once.
 */
namespace DcmExportLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    sealed internal partial class _DDcmExportEvents_EventProvider : _DDcmExportEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmp;
            // FindConnectionPoint takes the interface identifier by ref, so the GUID is held in a
            // local.
            Guid g = new Guid(new byte[] { 
                                    0x1b, 0x2a, 0x8d, 0x89, 0xf0, 0x0e, 0x8e, 0x46, 
                                    0x9d, 0xb8, 0xaa, 0xe3, 0xd0, 0x54, 0xfd, 0xfd });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = (IConnectionPoint)tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _DDcmExportEvents_EventProvider(Object RCWofComObject)
        {
            // The cast throws if the object does not implement IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)RCWofComObject;
        }

        public void Dispose()
        {
            this.Finalize();
            // Finalization has already run, so the garbage collector is told not to run it again.
            GC.SuppressFinalize(this);
        }

    }
}
