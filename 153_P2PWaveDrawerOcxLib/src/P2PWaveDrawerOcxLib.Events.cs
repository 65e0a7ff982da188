namespace P2PWaveDrawerOcxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the monitor wave drawer control: the default dispatch interface plus
    /// its event source, created through P2PWaveDrawerOcxClass.
    /// </summary>
    [ComImport]
    [Guid("C87938CB-1E18-4D5C-8D7A-761E329B582B")]
    [CoClass(typeof(P2PWaveDrawerOcxClass))]
    public interface P2PWaveDrawerOcx : _DP2PWaveDrawerOcx, _DP2PWaveDrawerOcxEvents_Event
    {
    }

    /// <summary>
    /// Event dispatch interface of the control. The code handles none of its events, so it
    /// declares no members (the sink helper and the Ax multicaster implement none).
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1AEDCBE1-01A4-4EFF-9EAF-9171185BDED6")]
    public interface _DP2PWaveDrawerOcxEvents
    {
    }

    /// <summary>
    /// Managed event view of _DP2PWaveDrawerOcxEvents, served by
    /// _DP2PWaveDrawerOcxEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_DP2PWaveDrawerOcxEvents), typeof(_DP2PWaveDrawerOcxEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DP2PWaveDrawerOcxEvents_Event
    {
    }

    internal sealed partial class _DP2PWaveDrawerOcxEvents_EventProvider
    {
        /// <summary>
        /// Run by Dispose (through Object.Finalize) or by the collector: disconnects every sink still
        /// advised and releases the connection point.
        /// </summary>
        ~_DP2PWaveDrawerOcxEvents_EventProvider()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_DP2PWaveDrawerOcxEvents_SinkHelper helper in this.m_aEventSinkHelpers)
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
