/*
 * Declares the managed COM interop surface for an ActiveX control that is reached only through
 * IDispatch. The dispatch interface lists the callable members by dispatch id. The imported class
 * is a creatable control that forwards each call to the native object under that same id. A sealed
 * sink helper implements the event source interface and carries a cookie field for event
 * connections. Callers create the class, call its methods through the interface, and get boolean
 * results back from the members that return them.
 */
namespace P2PWaveDrawerOcxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only interface: every call goes through IDispatch::Invoke, and the DispId on each
    /// member selects the native method, not its position in this list. Arguments and results are
    /// converted to and from VARIANTs, so each signature here must match the control's type
    /// library.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("C87938CB-1E18-4D5C-8D7A-761E329B582B")]
    public interface _DP2PWaveDrawerOcx
    {
        /// <summary>
        /// -552 is the standard OLE control dispatch id for showing an about box, so it sits apart
        /// from the control's own ids, which begin at 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// The ids run 1 through 6, then 8, then 10 through 12; 7 and 9 are not declared here.
        /// Renumbering any member would make the call reach a different native method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Initialize();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void SetBeep(bool beep_on);
        
        /// <summary>
        /// Each string crosses as a BSTR. The three file names and the two id strings are paired
        /// with int counts (param_id_num, wave_id_num), which are passed as separate arguments.
        /// Nothing on the managed side checks that a count agrees with its string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        bool LoadDrawRes([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string title_file, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wave_file, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param_file, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param_ids, int param_id_num, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wave_ids, int wave_id_num);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void SetWaveTitleFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string font_name, int font_size);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void SetParamTitleFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string font_name, int font_size);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void DrawBackground(int x, int y, int width, int height);
        
        /// <summary>
        /// Stop has dispatch id 8 and returns nothing, so the caller gets no success flag from it.
        /// StartUp below does return a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void Stop();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        bool StartUp();
        
        /// <summary>
        /// The 64-bit unsigned value is passed by value as a single integer argument in the
        /// dispatch call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        bool TransMonData(ulong mon_data_addr);
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. Any value the
        /// marshaler can wrap in a VARIANT is accepted here, and the control decides at run time
        /// whether it can use it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        bool TransMonDataV([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object mon_data_addr);
    }

    /// <summary>
    /// Imported coclass: the Guid is the CLSID the runtime uses to create the native control when
    /// this class is constructed. ClassInterfaceType.None means no extra class interface is
    /// generated, so the class is reached through the interfaces it lists. The ComSourceInterfaces
    /// string names the event interface; the list is null-separated and ends with a double null.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ComSourceInterfaces("P2PWaveDrawerOcxLib._DP2PWaveDrawerOcxEvents\0\0")]
    [System.Runtime.InteropServices.Guid("3C104948-6C4E-4E7E-9E67-26D051A84D22")]
    public class P2PWaveDrawerOcxClass : _DP2PWaveDrawerOcx, P2PWaveDrawerOcx, _DP2PWaveDrawerOcxEvents_Event
    {
        /// <summary>
        /// Every member of the class is virtual extern with no managed body. The runtime routes
        /// each call to the native object, so the DispId and marshaling attributes here must stay
        /// identical to those on the interface member they implement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        public virtual extern void AboutBox();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Initialize();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void SetBeep(bool beep_on);
        
        /// <summary>
        /// Same parameter order and BStr marshaling as the interface declaration. Changing one
        /// without the other would give two declarations of the same dispatch id with different
        /// argument lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern bool LoadDrawRes([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string title_file, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wave_file, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param_file, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param_ids, int param_id_num, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wave_ids, int wave_id_num);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void SetWaveTitleFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string font_name, int font_size);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void SetParamTitleFont([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string font_name, int font_size);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void DrawBackground(int x, int y, int width, int height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern void Stop();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern bool StartUp();
        
        /// <summary>
        /// Mirrors dispatch id 11 on the interface and takes its argument as a ulong.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern bool TransMonData(ulong mon_data_addr);
        
        /// <summary>
        /// Mirrors dispatch id 12; the object argument is marshaled as a VARIANT, the same as on
        /// the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern bool TransMonDataV([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object mon_data_addr);
    }

    /// <summary>
    /// Sealed helper that implements the event interface. FHidden marks it as hidden in the type
    /// library view. ClassInterfaceType.None exposes only the implemented interface to COM.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DP2PWaveDrawerOcxEvents_SinkHelper : _DP2PWaveDrawerOcxEvents
    {
        /// <summary>
        /// Public so other code can store and read the value. It starts at zero when the helper is
        /// constructed.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The internal constructor limits creation to code in the same assembly. Its only work is
        /// to set the cookie to zero.
        /// </summary>
        internal _DP2PWaveDrawerOcxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
