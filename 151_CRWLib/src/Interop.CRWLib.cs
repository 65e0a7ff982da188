/*
 * Declares managed bindings for a COM control: a dispatch interface with two string properties and
 * a Run method, an event interface with one RunLoad callback, and a coclass whose members have no
 * managed bodies and are carried out by the COM object. The sink helper takes RunLoad calls and
 * forwards them to its stored delegate.
 */
namespace CRWLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DCRWEvents_RunLoadEventHandler();

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("E05B6E77-4391-46FC-9CC0-4C5811F6EC9B")]
    public interface _DCRWEvents
    {
        /// <summary>
        /// DispId 1 is the dispatch id this callback is invoked under.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void RunLoad();
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DCRWEvents_SinkHelper : _DCRWEvents
    {
        /// <summary>
        /// Stays null until a handler is assigned; RunLoad then does nothing.
        /// </summary>
        public _DCRWEvents_RunLoadEventHandler m_RunLoadDelegate = null;
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only code in this assembly can create helpers.
        /// </summary>
        internal _DCRWEvents_SinkHelper()
        {
        }

        public void RunLoad()
        {
            // Without this check a RunLoad with no handler attached would throw
            // NullReferenceException.
            if (this.m_RunLoadDelegate != null)
            {
                this.m_RunLoadDelegate();
            }
        }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("BAD78A27-3B06-4770-9360-5BBF63A2673E")]
    public interface _DCRW
    {
        [DispId(1)]
        string Flag { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2)]
        string Data { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// PreserveSig returns the raw int from the call instead of turning a failure code into an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        int Run();
    }

    /// <summary>
    /// ComSourceInterfaces names _DCRWEvents as the event source; the double null ends the name
    /// list.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("5B57AC49-2FB9-4E38-B561-DF4EE7C9ACF6"), ComSourceInterfaces("CRWLib._DCRWEvents\0\0")]
    public class CRWClass : _DCRW, CRW, _DCRWEvents_Event
    {
        /// <summary>
        /// Extern members here are bound by the runtime to the COM object created from this class's
        /// Guid.
        /// </summary>
        [DispId(1)]
        public virtual extern string Flag { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(2)]
        public virtual extern string Data { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        public virtual extern event _DCRWEvents_RunLoadEventHandler RunLoad;

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int Run();
    }
}
