#pragma warning disable 1591

namespace PlayerShellLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// _ICTinyPlayerEventsDispEvents: event dispatch interface of the tiny player, with the four
    /// notifications that its sink helper receives.
    /// </summary>
    [ComImport]
    [Guid("313C9F43-646F-4270-B9B0-0ED9EBBD5099")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICTinyPlayerEventsDispEvents {
        /// <summary>可播放标志(可能的组合: 播放视频, 播放音频, 播放音乐)</summary>
        [DispId(1)]
        void OnLoadPlayer(int lFlag);

        /// <summary>当前播放时间, 持续时间(以毫秒为单位), 是否为DShow时间格式</summary>
        [DispId(2)]
        void OnProgress(int lCur, int lDur, bool bDshowTimeFormat);

        /// <summary>播放状态</summary>
        [DispId(3)]
        void OnPlaystatusChange(int eStatus);

        /// <summary>错误编码的类别, 错误编码</summary>
        [DispId(4)]
        void OnError(int nCatalog, int nErrorCode);
    }

    /// <summary>
    /// _IAxPlayerEvents: event dispatch interface of the Ax player, same notifications.
    /// </summary>
    [ComImport]
    [Guid("6366FB3C-A7AD-41B3-81E8-260E3693A11A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IAxPlayerEvents {
        [DispId(1)]
        void OnLoadPlayer(int lFlag);

        [DispId(2)]
        void OnProgress(int lCur, int lDur, bool bDshowTimeFormat);

        [DispId(3)]
        void OnPlaystatusChange(int eStatus);

        [DispId(4)]
        void OnError(int nCatalog, int nErrorCode);
    }

    [ComVisible(false)]
    public delegate void _ICTinyPlayerEventsDispEvents_OnLoadPlayerEventHandler(int lFlag);

    [ComVisible(false)]
    public delegate void _ICTinyPlayerEventsDispEvents_OnProgressEventHandler(int lCur, int lDur, bool bDshowTimeFormat);

    [ComVisible(false)]
    public delegate void _ICTinyPlayerEventsDispEvents_OnPlaystatusChangeEventHandler(int eStatus);

    [ComVisible(false)]
    public delegate void _ICTinyPlayerEventsDispEvents_OnErrorEventHandler(int nCatalog, int nErrorCode);

    [ComVisible(false)]
    public delegate void _IAxPlayerEvents_OnLoadPlayerEventHandler(int lFlag);

    [ComVisible(false)]
    public delegate void _IAxPlayerEvents_OnProgressEventHandler(int lCur, int lDur, bool bDshowTimeFormat);

    [ComVisible(false)]
    public delegate void _IAxPlayerEvents_OnPlaystatusChangeEventHandler(int eStatus);

    [ComVisible(false)]
    public delegate void _IAxPlayerEvents_OnErrorEventHandler(int nCatalog, int nErrorCode);

    /// <summary>
    /// Managed event view of _ICTinyPlayerEventsDispEvents, served by
    /// _ICTinyPlayerEventsDispEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_ICTinyPlayerEventsDispEvents), typeof(_ICTinyPlayerEventsDispEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICTinyPlayerEventsDispEvents_Event {
        event _ICTinyPlayerEventsDispEvents_OnLoadPlayerEventHandler OnLoadPlayer;
        event _ICTinyPlayerEventsDispEvents_OnProgressEventHandler OnProgress;
        event _ICTinyPlayerEventsDispEvents_OnPlaystatusChangeEventHandler OnPlaystatusChange;
        event _ICTinyPlayerEventsDispEvents_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// Managed event view of _IAxPlayerEvents, served by _IAxPlayerEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_IAxPlayerEvents), typeof(_IAxPlayerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IAxPlayerEvents_Event {
        event _IAxPlayerEvents_OnLoadPlayerEventHandler OnLoadPlayer;
        event _IAxPlayerEvents_OnProgressEventHandler OnProgress;
        event _IAxPlayerEvents_OnPlaystatusChangeEventHandler OnPlaystatusChange;
        event _IAxPlayerEvents_OnErrorEventHandler OnError;
    }

    internal sealed partial class _ICTinyPlayerEventsDispEvents_EventProvider {
        // The events of the interface are routed to the add_/remove_ methods of the other half.
        event _ICTinyPlayerEventsDispEvents_OnLoadPlayerEventHandler _ICTinyPlayerEventsDispEvents_Event.OnLoadPlayer {
            add { this.add_OnLoadPlayer(value); }
            remove { this.remove_OnLoadPlayer(value); }
        }

        event _ICTinyPlayerEventsDispEvents_OnProgressEventHandler _ICTinyPlayerEventsDispEvents_Event.OnProgress {
            add { this.add_OnProgress(value); }
            remove { this.remove_OnProgress(value); }
        }

        event _ICTinyPlayerEventsDispEvents_OnPlaystatusChangeEventHandler _ICTinyPlayerEventsDispEvents_Event.OnPlaystatusChange {
            add { this.add_OnPlaystatusChange(value); }
            remove { this.remove_OnPlaystatusChange(value); }
        }

        event _ICTinyPlayerEventsDispEvents_OnErrorEventHandler _ICTinyPlayerEventsDispEvents_Event.OnError {
            add { this.add_OnError(value); }
            remove { this.remove_OnError(value); }
        }

        /// <summary>
        /// Called by Dispose: disconnects every sink still advised and releases the connection point.
        /// </summary>
        private void Finalize() {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    return;
                }
                foreach (_ICTinyPlayerEventsDispEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _IAxPlayerEvents_EventProvider {
        // The events of the interface are routed to the add_/remove_ methods of the other half.
        event _IAxPlayerEvents_OnLoadPlayerEventHandler _IAxPlayerEvents_Event.OnLoadPlayer {
            add { this.add_OnLoadPlayer(value); }
            remove { this.remove_OnLoadPlayer(value); }
        }

        event _IAxPlayerEvents_OnProgressEventHandler _IAxPlayerEvents_Event.OnProgress {
            add { this.add_OnProgress(value); }
            remove { this.remove_OnProgress(value); }
        }

        event _IAxPlayerEvents_OnPlaystatusChangeEventHandler _IAxPlayerEvents_Event.OnPlaystatusChange {
            add { this.add_OnPlaystatusChange(value); }
            remove { this.remove_OnPlaystatusChange(value); }
        }

        event _IAxPlayerEvents_OnErrorEventHandler _IAxPlayerEvents_Event.OnError {
            add { this.add_OnError(value); }
            remove { this.remove_OnError(value); }
        }

        /// <summary>
        /// Called by Dispose: disconnects every sink still advised and releases the connection point.
        /// </summary>
        private void Finalize() {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    return;
                }
                foreach (_IAxPlayerEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
#pragma warning restore 1591
