namespace P2PMonWaveDrawerLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the network monitor wave drawer: the default dispatch interface plus
    /// its event source, created through P2PMonWaveDrawerClass.
    /// </summary>
    [ComImport]
    [Guid("A687D92D-00A2-47DC-9783-762A2CE0A7CF")]
    [CoClass(typeof(P2PMonWaveDrawerClass))]
    public interface P2PMonWaveDrawer : _DP2PMonWaveDrawer, _DP2PMonWaveDrawerEvents_Event {
    }

    /// <summary>
    /// Event dispatch interface of the control; it declares no members (the sink helper
    /// implements none).
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("2C33BD91-AD45-41DC-9A1C-081A74BF6EE2")]
    public interface _DP2PMonWaveDrawerEvents {
    }

    /// <summary>
    /// Managed event view of _DP2PMonWaveDrawerEvents, served by
    /// _DP2PMonWaveDrawerEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_DP2PMonWaveDrawerEvents), typeof(_DP2PMonWaveDrawerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DP2PMonWaveDrawerEvents_Event {
    }

    internal sealed partial class _DP2PMonWaveDrawerEvents_EventProvider {
        /// <summary>
        /// Called by Dispose: disconnects every sink still advised and releases the connection point.
        /// </summary>
        private void Finalize() {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    return;
                }
                foreach (_DP2PMonWaveDrawerEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
