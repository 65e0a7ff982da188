namespace CRWLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the social security card reader control: the default dispatch
    /// interface plus its event source, created through CRWClass.
    /// </summary>
    [ComImport, Guid("BAD78A27-3B06-4770-9360-5BBF63A2673E"), CoClass(typeof(CRWClass))]
    public interface CRW : _DCRW, _DCRWEvents_Event
    {
    }

    /// <summary>
    /// Managed event view of _DCRWEvents, served by _DCRWEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_DCRWEvents), typeof(_DCRWEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DCRWEvents_Event
    {
        event _DCRWEvents_RunLoadEventHandler RunLoad;
    }

    internal sealed partial class _DCRWEvents_EventProvider
    {
        /// <summary>
        /// Called by Dispose: disconnects every sink still advised and releases the connection point.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_DCRWEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
