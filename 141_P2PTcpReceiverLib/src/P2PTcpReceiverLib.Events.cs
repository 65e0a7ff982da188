namespace P2PTcpReceiverLib {
	using System.Runtime.InteropServices;

	/// <summary>
	/// Coclass interface of the monitor TCP receiver control: the default dispatch interface plus
	/// its event source, created through P2PTcpReceiverClass.
	/// </summary>
	[ComImport, Guid("8DB3FEC9-137C-4DB6-8196-CCAB268C089D"), CoClass(typeof(P2PTcpReceiverClass))]
	public interface P2PTcpReceiver : _DP2PTcpReceiver, _DP2PTcpReceiverEvents_Event {
	}

	/// <summary>
	/// Managed event view of _DP2PTcpReceiverEvents, served by _DP2PTcpReceiverEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_DP2PTcpReceiverEvents), typeof(_DP2PTcpReceiverEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _DP2PTcpReceiverEvents_Event {
		event _DP2PTcpReceiverEvents_OnParamEventHandler OnParam;
	}

	internal sealed partial class _DP2PTcpReceiverEvents_EventProvider {
		/// <summary>
		/// Run by Dispose (through Object.Finalize) or by the collector: disconnects every sink still
		/// advised and releases the connection point.
		/// </summary>
		~_DP2PTcpReceiverEvents_EventProvider() {
			lock (this) {
				if (this.m_ConnectionPoint == null) {
					return;
				}
				foreach (_DP2PTcpReceiverEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
					this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
				}
				Marshal.ReleaseComObject(this.m_ConnectionPoint);
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
		}
	}
}
