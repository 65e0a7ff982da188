/*
 * Declares the managed view of a COM receiver control. Calls go out through the dispatch
 * interface, with AboutBox, Start, Stop and SetIPFilter. The control calls back through the events
 * interface's OnParam. The coclass ties both together so that a managed handler can be attached to
 * its OnParam event. The sink helper receives the control's OnParam calls and passes them on to
 * that handler's delegate.
 */
namespace P2PTcpReceiverLib {
	/// <summary>
	/// FHidden keeps the type out of type browsers, and ClassInterfaceType.None means COM sees only
	/// the _DP2PTcpReceiverEvents interface it implements, which is how the control reaches
	/// OnParam.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _DP2PTcpReceiverEvents_SinkHelper : _DP2PTcpReceiverEvents {
		/// <summary>
		/// Null until a handler is assigned; while it is null, incoming OnParam calls are silently
		/// dropped.
		/// </summary>
		public _DP2PTcpReceiverEvents_OnParamEventHandler m_OnParamDelegate;
		/// <summary>
		/// Set to 0 by the constructor and written nowhere else in the shown code.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// The parameters a and b line up with address and count on the events interface and are
		/// forwarded unchanged.
		/// </summary>
		public void OnParam(long a, int b) {
			if (this.m_OnParamDelegate != null) {
				this.m_OnParamDelegate(a, b);
				return;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create sinks.
		/// </summary>
		internal _DP2PTcpReceiverEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnParamDelegate = null;
		}
	}
	/// <summary>
	/// ComSourceInterfaces names the event interface in a null-separated list, which lets the
	/// runtime route the OnParam event through _DP2PTcpReceiverEvents. FCanCreate lets clients
	/// instantiate the class, and FControl flags it as a control.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("D0C09D3F-5CD7-40B6-AC05-5B5E8317F9EF"), System.Runtime.InteropServices.ComSourceInterfaces("P2PTcpReceiverLib._DP2PTcpReceiverEvents\0\0"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class P2PTcpReceiverClass : _DP2PTcpReceiver, P2PTcpReceiver, _DP2PTcpReceiverEvents_Event {
		/// <summary>
		/// The extern members with InternalCall have no managed body; the runtime forwards each
		/// call to the COM object by its DispId.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-552)]
		public virtual extern void AboutBox();

		/// <summary>
		/// ser_ip and mac_ip are marshaled as BSTRs. The ushort limits ser_port to 0–65535 and the
		/// byte limits mac_type to 0–255.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)]
		public virtual extern int Start([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ser_ip, ushort ser_port, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mac_ip, byte mac_type);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)]
		public virtual extern int Stop();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)]
		public virtual extern int SetIPFilter([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string machine_ip);

		/// <summary>
		/// Adding or removing a handler is handled by the runtime's COM event plumbing, not by
		/// managed code.
		/// </summary>
		public virtual extern event _DP2PTcpReceiverEvents_OnParamEventHandler OnParam;
	}
	/// <summary>
	/// IDispatch calls are made by DispId, so the ids here must match the ones the control
	/// publishes.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("8DB3FEC9-137C-4DB6-8196-CCAB268C089D"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface _DP2PTcpReceiver {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-552)]
		void AboutBox();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)]
		int Start([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ser_ip, ushort ser_port, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mac_ip, byte mac_type);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)]
		int Stop();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)]
		int SetIPFilter([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string machine_ip);
	}
	/// <summary>
	/// The control fires OnParam by dispatch id 1, so this id must match or the sink never receives
	/// the call.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("22F7950D-91C7-4FF8-9F12-14A47DE7D2A4"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface _DP2PTcpReceiverEvents {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)]
		void OnParam(long address, int count);
	}
	/// <summary>
	/// ComVisible(false) keeps the delegate type out of any COM type export.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DP2PTcpReceiverEvents_OnParamEventHandler(long address, int count);
}
