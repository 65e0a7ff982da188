using System;
using System.Runtime.InteropServices;

namespace DcmExportLib
{
    /// <summary>
    /// Coclass interface of the DICOM export control: the default dispatch interface plus its
    /// event source, created through DcmExportClass.
    /// </summary>
    [ComImport()]
    [Guid("40200F3E-3E3B-449A-BD76-547F139982EE")]
    [CoClass(typeof(DcmExportClass))]
    public interface DcmExport : _DDcmExport, _DDcmExportEvents_Event
    {
    }

    /// <summary>
    /// Event dispatch interface of the control; it declares no members (the sink helper
    /// implements none).
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("898D2A1B-0EF0-468E-9DB8-AAE3D054FDFD")]
    public interface _DDcmExportEvents
    {
    }

    /// <summary>
    /// Managed event view of _DDcmExportEvents, served by _DDcmExportEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_DDcmExportEvents), typeof(_DDcmExportEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DDcmExportEvents_Event
    {
    }

    sealed internal partial class _DDcmExportEvents_EventProvider
    {
        /// <summary>
        /// Called by Dispose: disconnects every sink still advised and releases the connection point.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_DDcmExportEvents_SinkHelper helper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
