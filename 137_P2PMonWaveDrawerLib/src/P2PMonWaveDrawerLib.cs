/*
 * Declares the .NET interop surface for a COM ActiveX control that, judging by its members, draws
 * monitored waveforms. A caller creates P2PMonWaveDrawerClass, which the runtime binds to the COM
 * object by class GUID, and every call goes to that object through the _DP2PMonWaveDrawer dispatch
 * interface. The sink helper implements the control's event interface so that events can be raised
 * on the managed side. The drawing work happens inside the COM object, not in any managed code
 * here.
 */
namespace P2PMonWaveDrawerLib {

    /// <summary>
    /// FHidden keeps the sink helper out of type-library browsers, and ClassInterfaceType.None
    /// stops COM from generating a class interface, so COM sees it only through the event interface
    /// it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DP2PMonWaveDrawerEvents_SinkHelper : P2PMonWaveDrawerLib._DP2PMonWaveDrawerEvents {

        /// <summary>
        /// Starts at 0 and is never written again in this class; any other value must be stored by
        /// code outside it, so it is public.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly can create a sink.
        /// </summary>
        internal _DP2PMonWaveDrawerEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }


    /// <summary>
    /// ComImport with a GuidAttribute makes `new P2PMonWaveDrawerClass()` create the COM object
    /// whose class ID is this GUID, instead of running a managed constructor.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("59BF582B-435F-478B-8204-862142E521B7")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("P2PMonWaveDrawerLib._DP2PMonWaveDrawerEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class P2PMonWaveDrawerClass : P2PMonWaveDrawerLib._DP2PMonWaveDrawer, P2PMonWaveDrawerLib.P2PMonWaveDrawer, P2PMonWaveDrawerLib._DP2PMonWaveDrawerEvents_Event {

        /// <summary>
        /// -552 is the standard dispatch ID for an ActiveX control's about box, which lets
        /// containers find it without knowing the other members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern void AboutBox();

        /// <summary>
        /// Each dispatch ID on this class must match the one on _DP2PMonWaveDrawer, since calls are
        /// routed by ID. Strings go over as BSTRs, and the port fits a ushort, 0 to 65535.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern uint Start([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strServerIP, ushort uServerPort, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strMonitorIP, byte byMonitorType);

        /// <summary>
        /// InternalCall with extern means the runtime supplies the body, which forwards the call to
        /// the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern uint Stop();

        /// <summary>
        /// All five arguments are BSTRs, so a maintainer must keep their order and count in step
        /// with the COM definition; swapping two would still compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern uint LoadDrawRes([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTitleFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strWaveFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strParamFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strWaveIDs, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strParamIDs);

        /// <summary>
        /// Same shape as SetParamTitleFont: a font name plus a size as a uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern uint SetWaveTitleFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strFontName, uint dwFontSize);

        /// <summary>
        /// PreserveSig keeps the declared signature, so the uint comes back to the caller as the
        /// method's own result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        public virtual extern uint SetParamTitleFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strFontName, uint dwFontSize);
    }

    /// <summary>
    /// Because the interface is IDispatch-based, methods are found by DispId at call time rather
    /// than by their order in the vtable.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("A687D92D-00A2-47DC-9783-762A2CE0A7CF")]
    public interface _DP2PMonWaveDrawer {

        /// <summary>
        /// Matches the -552 entry on the class, so either type reaches the same about box.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void AboutBox();

        /// <summary>
        /// Declared with the same marshaling as the class method; if the two differ, arguments may
        /// be marshaled differently depending on which type the caller uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint Start([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strServerIP, ushort uServerPort, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strMonitorIP, byte byMonitorType);

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint Stop();

        /// <summary>
        /// Five-argument resource load; IDs 3 to 5 must stay unique within this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint LoadDrawRes([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTitleFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strWaveFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strParamFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strWaveIDs, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strParamIDs);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint SetWaveTitleFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFontName, uint dwFontSize);

        /// <summary>
        /// Last dispatch member; adding a member means choosing a new ID on both the interface and
        /// the class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint SetParamTitleFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string strFontName, uint dwFontSize);
    }
}
