/*
 * Declares the managed interop layer for a COM control whose methods open and close a sensor,
 * enroll, capture and match templates and show messages. Creating EpassFPClass activates the
 * native object by its class GUID, and each call is forwarded by DispId, so the managed side keeps
 * no sensor state of its own. The event provider wraps the same object as a connection point
 * container, and its Init must run before its connection point or sink list exist.
 */
namespace FingerPrint
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// FHidden keeps the helper out of type library browsing, and ClassInterfaceType.None means COM
    /// sees only the interfaces it implements, here the __EpassFP sink interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __EpassFP_SinkHelper : __EpassFP
    {
        /// <summary>
        /// Public so other code can store a value for each sink; the constructor starts it at zero.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create sinks.
        /// </summary>
        internal __EpassFP_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    internal sealed partial class __EpassFP_EventProvider : __EpassFP_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init queries it for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sink helpers; null until Init creates it empty.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init stores the result of FindConnectionPoint.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Both the connection point and the sink list stay null until this runs, so any member
        /// that reads them needs Init to have been called first.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = new Guid(new byte[] { 7, 0xe3, 0x85, 0x68, 0x69, 0xdf, 0x6b, 0x47, 130, 0xa6, 0xec, 0x69, 0xd9, 2, 0x8a, 0x17 });
            // Through the ComTypes interface a failing HRESULT is raised as an exception instead
            // of being returned, so the assignment below only runs when a connection point was
            // found.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// A non-null object that is not a connection point container throws InvalidCastException
        /// here; a null object casts to null and fails later, when Init calls FindConnectionPoint.
        /// </summary>
        public __EpassFP_EventProvider(object obj)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) obj;
        }

        /// <summary>
        /// Runs the finalization cleanup directly, then tells the GC to skip the finalizer so that
        /// cleanup is not repeated.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComImport means there is no managed body. Calls go through the runtime callable wrapper, and
    /// each DispId picks the dispatch member on the control.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("AD61172F-4D3D-4EA1-944F-99D641F0B61E")]
    public interface _EpassFP
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        void FP_OpenSensor();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        void FP_CloseSensor();
        /// <summary>
        /// Minu is marshalled in and out as a 16-bit value, so the native call can overwrite the
        /// caller's variable. The bool result comes back as the return value.
        /// </summary>
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FP_FingerEnroll([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu, [In] bool ShowClearImage);
        /// <summary>
        /// Both Minu and nMinu may be rewritten by the control. fileName is passed in only, as a
        /// BSTR.
        /// </summary>
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FP_GetImage_With_Quickly([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu, [MarshalAs(UnmanagedType.I4), In, Out] ref int nMinu, [In] bool ShowClearImage, [MarshalAs(UnmanagedType.BStr), In] string fileName);
        /// <summary>
        /// SensorSleep and AttempNum are passed by value, while flag, like Minu and nMinu, is
        /// passed by reference so the control can write back into it.
        /// </summary>
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FP_GetImage_With_AutoDetect([In] int SensorSleep, [In] int AttempNum, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu, [MarshalAs(UnmanagedType.I4), In, Out] ref int nMinu, [MarshalAs(UnmanagedType.I4), In, Out] ref int flag, [In] bool ShowClearImage, [MarshalAs(UnmanagedType.BStr), In] string fileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030010)]
        int FP_MultiEnroll([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu1, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu2, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu3, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu, [MarshalAs(UnmanagedType.I4), In, Out] ref int nMinu);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030011)]
        int FP_MatchPrint([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu1, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu2);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030012)]
        void FP_ConvertToIdentTemplate([MarshalAs(UnmanagedType.I2), In, Out] ref short CommonMinu, [MarshalAs(UnmanagedType.I2), In, Out] ref short IdentMinu);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030013)]
        bool FP_Init1ToMany([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu1);
        [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FP_Match1ToMany([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu1, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu2);
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FP_FingerDemo([In] bool Yes_OR_No);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030017)]
        void FP_ShowMsg([MarshalAs(UnmanagedType.BStr), In] string Message);
    }

    /// <summary>
    /// This Guid is the class ID used when the class is constructed. ComSourceInterfaces names
    /// __EpassFP as the outgoing event interface, and the double null ends that list.
    /// </summary>
    [ComImport, Guid("B3AAC440-26EC-4E19-8B30-536478D91C71"), TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("FingerPrint.__EpassFP\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class EpassFPClass : _EpassFP, EpassFP, __EpassFP_Event
    {
        /// <summary>
        /// extern with InternalCall gives these methods a runtime-supplied body that forwards to
        /// the COM object. Each DispId matches the one on _EpassFP so both paths reach the same
        /// member.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FP_OpenSensor();
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FP_CloseSensor();
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool FP_FingerEnroll([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu, [In] bool ShowClearImage);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FP_GetImage_With_Quickly([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu, [MarshalAs(UnmanagedType.I4), In, Out] ref int nMinu, [In] bool ShowClearImage, [MarshalAs(UnmanagedType.BStr), In] string fileName);
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FP_GetImage_With_AutoDetect([In] int SensorSleep, [In] int AttempNum, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu, [MarshalAs(UnmanagedType.I4), In, Out] ref int nMinu, [MarshalAs(UnmanagedType.I4), In, Out] ref int flag, [In] bool ShowClearImage, [MarshalAs(UnmanagedType.BStr), In] string fileName);
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FP_MultiEnroll([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu1, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu2, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu3, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu, [MarshalAs(UnmanagedType.I4), In, Out] ref int nMinu);
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FP_MatchPrint([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu1, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu2);
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FP_ConvertToIdentTemplate([MarshalAs(UnmanagedType.I2), In, Out] ref short CommonMinu, [MarshalAs(UnmanagedType.I2), In, Out] ref short IdentMinu);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030013)]
        public virtual extern bool FP_Init1ToMany([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu1);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)]
        public virtual extern int FP_Match1ToMany([MarshalAs(UnmanagedType.I2), In, Out] ref short Minu1, [MarshalAs(UnmanagedType.I2), In, Out] ref short Minu2);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030015)]
        public virtual extern void FP_FingerDemo([In] bool Yes_OR_No);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030017)]
        public virtual extern void FP_ShowMsg([MarshalAs(UnmanagedType.BStr), In] string Message);
    }

    /// <summary>
    /// These numbers are what the native side receives. The members are declared out of numeric
    /// order, so reordering them is harmless but renumbering changes the meaning.
    /// </summary>
    [Guid("DD3AF989-2963-44AE-BA77-A1D16113BCF4")]
    public enum EnumSecurityLevel
    {
        MATCH_HIGHER = 1,
        MATCH_LOWER = 3,
        /// <summary>
        /// Zero, so default(EnumSecurityLevel) and an unset field both mean MATCH_MAX.
        /// </summary>
        MATCH_MAX = 0,
        MATCH_MEDIUM = 2,
        MATCH_MIN = 4
    }

    [Guid("F8741793-593D-40D0-AFBE-28749B3F83FC")]
    public enum EnumSensorType
    {
        /// <summary>
        /// Zero, so USB is the default sensor type.
        /// </summary>
        USB = 0,
        PCMCIA = 4,
        PPORT = 1,
        /// <summary>
        /// The two combo types use 8 and 9.
        /// </summary>
        PPORT_SC_COMBO = 8,
        USB_SC_COMBO = 9
    }

    [Guid("B8F05652-038E-418F-8E44-4BBD4C27BE44")]
    public enum EnumImageType
    {
        /// <summary>
        /// Only 2 and 4 are named, so default(EnumImageType), which is zero, matches neither
        /// member.
        /// </summary>
        IMAGEPLUS = 4,
        STANDARD = 2
    }
}
