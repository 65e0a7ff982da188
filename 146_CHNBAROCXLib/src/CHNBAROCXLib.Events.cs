namespace CHNBAROCXLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the LED bar control: the default dispatch interface plus its event
    /// source, created through ChnBarOcxClass.
    /// </summary>
    [ComImport()]
    [Guid("662B20A9-67DF-11D8-BF95-0050EB03659B")]
    [CoClass(typeof(ChnBarOcxClass))]
    public interface ChnBarOcx : _DChnBarOcx, _DChnBarOcxEvents_Event {
    }

    /// <summary>
    /// Event dispatch interface of the control. The control raises no events that the code
    /// handles, so it declares no members (the sink helper and the Ax multicaster implement none).
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("662B20AA-67DF-11D8-BF95-0050EB03659B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DChnBarOcxEvents {
    }

    /// <summary>
    /// Managed event view of _DChnBarOcxEvents, served by _DChnBarOcxEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_DChnBarOcxEvents), typeof(_DChnBarOcxEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DChnBarOcxEvents_Event {
    }

    internal sealed partial class _DChnBarOcxEvents_EventProvider {
        /// <summary>
        /// Called by Dispose: disconnects every sink still advised and releases the connection point.
        /// </summary>
        private void Finalize() {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    return;
                }
                foreach (_DChnBarOcxEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
