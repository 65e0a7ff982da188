using System;
using System.Runtime.InteropServices;

namespace cressWSDLLLib
{
    /// <summary>
    /// Event dispatch interface of the cress COM object, looked up by _IDWCressComEvents_EventProvider
    /// through its IID; no caller handles any of its events, so it declares no members.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("190BF71C-71B9-4904-B60E-B654BC984A15")]
    public interface _IDWCressComEvents
    {
    }

    /// <summary>
    /// Managed event view of _IDWCressComEvents, served by _IDWCressComEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_IDWCressComEvents), typeof(_IDWCressComEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IDWCressComEvents_Event
    {
    }

    internal sealed partial class _IDWCressComEvents_EventProvider
    {
        /// <summary>
        /// Called by Dispose: releases the connection point (no sink is ever advised, the event
        /// interface having no members).
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
