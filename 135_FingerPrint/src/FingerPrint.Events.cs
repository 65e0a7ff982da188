namespace FingerPrint
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the EpassFP fingerprint control: the default dispatch interface plus its
    /// event source, created through EpassFPClass.
    /// </summary>
    [ComImport, Guid("AD61172F-4D3D-4EA1-944F-99D641F0B61E"), CoClass(typeof(EpassFPClass))]
    public interface EpassFP : _EpassFP, __EpassFP_Event
    {
    }

    /// <summary>
    /// Event dispatch interface of the control, found by __EpassFP_EventProvider through its IID;
    /// the sink helper implements no member of it, so it declares none.
    /// </summary>
    [ComImport, Guid("6885E307-DF69-476B-82A6-EC69D9028A17"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __EpassFP
    {
    }

    /// <summary>
    /// Managed event view of __EpassFP, served by __EpassFP_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__EpassFP), typeof(__EpassFP_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __EpassFP_Event
    {
    }

    internal sealed partial class __EpassFP_EventProvider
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
                foreach (__EpassFP_SinkHelper helper in this.m_aEventSinkHelpers)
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
