/*
 * Declares the managed interop surface for a COM control: a creatable coclass, its IDispatch-based
 * method interface, and an event sink helper. Managed callers create ChnBarOcxClass, and the
 * runtime forwards each of its bodiless extern methods to the COM object under the DispId that
 * method carries. _DChnBarOcx declares the same twelve members with the same DispIds. Numeric
 * arguments cross as 16-bit shorts and text as BSTR, and every member except ComClose returns a
 * bool. The sink helper only carries a cookie field, which starts at zero.
 */
namespace CHNBAROCXLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    
    /// <summary>
    ///        Support classic COM "multicast" event sinks.
    ///    </summary>
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DChnBarOcxEvents_SinkHelper : _DChnBarOcxEvents {
        
        /// <summary>
        ///        Storage for registered event handler connection cookies.
        ///    </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so only code in this assembly can construct a sink; the cookie starts at zero
        /// and stays so until other code assigns the public field.
        /// </summary>
        internal _DChnBarOcxEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// ComImport with the Guid means that `new ChnBarOcxClass()` activates the COM class instead of
    /// running managed code. ClassInterfaceType.None exposes no generated class interface, only the
    /// listed interfaces. ComSourceInterfaces takes a null-separated list of event interface names
    /// ending in a double null, here naming one interface.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComSourceInterfaces("CHNBAROCXLib._DChnBarOcxEvents\0\0")]
    [Guid("662B20AB-67DF-11D8-BF95-0050EB03659B")]
    public class ChnBarOcxClass : _DChnBarOcx, ChnBarOcx, _DChnBarOcxEvents_Event {
        /// <summary>
        /// InternalCall with no body means the runtime supplies the call to COM. The DispId, not
        /// the member's position, selects the member on the control, so class and interface DispIds
        /// must stay equal when either is edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool ComInitial(short comport);

        /// <summary>
        /// The only member with no result, so its outcome can't be checked from the return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void ComClose();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool ComSetTimer(short LedNum);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool ComResetCpu(short LedNum);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool ComSetBright(
                        short LedNum, 
                        short BrightLevel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool ComSetProgCount(
                        short LedNum, 
                        short Count);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool ComSetLedBarWidth(
                        short LedNum, 
                        short Width);

        /// <summary>
        /// ProgNum sits between LedNum and the string; argument order must match what the control
        /// expects, because dispatch passes arguments by position for this DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool ComSendAProg(
                        short LedNum, 
                        short ProgNum, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string ProgPtr);

        /// <summary>
        /// Six short parameters precede the BStr string; each must fit in 16 bits (-32768 to
        /// 32767), so an int value needs an explicit cast that silently truncates if it is out of
        /// range.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool ComShowDirectly(
                        short LedNum, 
                        short EnterMode, 
                        short EnterSpeed, 
                        short DispDelay, 
                        short ShowTimerFlag, 
                        short CharAttrib, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string String);

        /// <summary>
        /// Takes only LedNum and a single BStr, unlike the six-short ComShowDirectly; the string is
        /// converted to a BSTR for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool ComShowDirectlyProg(
                        short LedNum, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string ProgPtr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool ComShowInsertly(
                        short LedNum, 
                        short EnterMode, 
                        short EnterSpeed, 
                        short DispDelay, 
                        short ShowTimerFlag, 
                        short CharAttrib, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string String);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool ComShowInsertlyProg(
                        short LedNum, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string ProgPtr);
    }
    
    /// <summary>
    /// InterfaceIsIDispatch makes calls go through IDispatch::Invoke with the DispId, so member
    /// order in this interface does not affect which control method runs. FHidden hides it from
    /// type browsers, and FDispatchable marks it as callable through IDispatch.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("662B20A9-67DF-11D8-BF95-0050EB03659B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DChnBarOcx {
        /// <summary>
        /// Matches ChnBarOcxClass.ComInitial under DispId 1, so a call through the interface or the
        /// class reaches the same control member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool ComInitial(short comport);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void ComClose();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool ComSetTimer(short LedNum);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool ComResetCpu(short LedNum);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool ComSetBright(
                        short LedNum, 
                        short BrightLevel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool ComSetProgCount(
                        short LedNum, 
                        short Count);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool ComSetLedBarWidth(
                        short LedNum, 
                        short Width);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool ComSendAProg(
                        short LedNum, 
                        short ProgNum, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string ProgPtr);

        /// <summary>
        /// Same signature and DispId as the class's ComShowDirectly; a change to either parameter
        /// list needs the same change in the other, or calls through one type will pass mismatched
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool ComShowDirectly(
                        short LedNum, 
                        short EnterMode, 
                        short EnterSpeed, 
                        short DispDelay, 
                        short ShowTimerFlag, 
                        short CharAttrib, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string String);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool ComShowDirectlyProg(
                        short LedNum, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string ProgPtr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool ComShowInsertly(
                        short LedNum, 
                        short EnterMode, 
                        short EnterSpeed, 
                        short DispDelay, 
                        short ShowTimerFlag, 
                        short CharAttrib, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string String);

        /// <summary>
        /// The last of DispIds 1 to 12; a new member would need a DispId the control actually
        /// defines, added to both this interface and ChnBarOcxClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        bool ComShowInsertlyProg(
                        short LedNum, 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string ProgPtr);
    }
}
