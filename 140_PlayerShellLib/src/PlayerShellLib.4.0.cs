/*
 * Two sealed sink classes take four player callbacks (load, progress, play status change and
 * error) through the interfaces they implement, and pass each call's arguments unchanged to the
 * matching public delegate field. A callback whose delegate field is null returns without doing
 * anything, so a sink with no handlers assigned silently ignores events. Both classes have the
 * same shape, but each keeps its own delegates and its own integer cookie, and the internal
 * constructors clear every delegate and set the cookie to zero.
 */
#pragma warning disable 1591

namespace PlayerShellLib {
    
    /// <summary>
    /// _ICTinyPlayerEventsDispEvents_SinkHelper
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ICTinyPlayerEventsDispEvents_SinkHelper : _ICTinyPlayerEventsDispEvents {
        
        /// <summary>
        /// Because the fields are public, assigning one replaces the whole handler chain while +=
        /// adds to it; an exception thrown by a handler propagates back to whoever called the event
        /// method.
        /// </summary>
        public _ICTinyPlayerEventsDispEvents_OnLoadPlayerEventHandler m_OnLoadPlayerDelegate;
        
        public _ICTinyPlayerEventsDispEvents_OnProgressEventHandler m_OnProgressDelegate;
        
        public _ICTinyPlayerEventsDispEvents_OnPlaystatusChangeEventHandler m_OnPlaystatusChangeDelegate;
        
        public _ICTinyPlayerEventsDispEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        /// Starts at 0; the sink does not read it when dispatching events.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// With a handler assigned, OnLoadPlayer(3) calls m_OnLoadPlayerDelegate(3); with none, the
        /// call just returns.
        /// </summary>
        public void OnLoadPlayer(int a) {
            if ((this.m_OnLoadPlayerDelegate != null)) {
                this.m_OnLoadPlayerDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The arguments keep their order, so OnProgress(10, 100, true) invokes the delegate as
        /// (10, 100, true); what they mean is left to the handler.
        /// </summary>
        public void OnProgress(int a, int b, bool c) {
            if ((this.m_OnProgressDelegate != null)) {
                this.m_OnProgressDelegate(a, b, c);
                return;
            }
        }
        
        public void OnPlaystatusChange(int a) {
            if ((this.m_OnPlaystatusChangeDelegate != null)) {
                this.m_OnPlaystatusChangeDelegate(a);
                return;
            }
        }
        
        public void OnError(int a, int b) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; the assignments give the same
        /// values the fields would get by default.
        /// </summary>
        internal _ICTinyPlayerEventsDispEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnLoadPlayerDelegate = null;
            this.m_OnProgressDelegate = null;
            this.m_OnPlaystatusChangeDelegate = null;
            this.m_OnErrorDelegate = null;
        }
    }

    /// <summary>
    /// _IAxPlayerEvents_SinkHelper
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IAxPlayerEvents_SinkHelper : _IAxPlayerEvents {
        
        /// <summary>
        /// The same four fields and null-checked dispatch as the first sink, but bound to the
        /// _IAxPlayerEvents interface.
        /// </summary>
        public _IAxPlayerEvents_OnLoadPlayerEventHandler m_OnLoadPlayerDelegate;
        
        public _IAxPlayerEvents_OnProgressEventHandler m_OnProgressDelegate;
        
        public _IAxPlayerEvents_OnPlaystatusChangeEventHandler m_OnPlaystatusChangeDelegate;
        
        public _IAxPlayerEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        public int m_dwCookie;
        
        public void OnLoadPlayer(int a) {
            if ((this.m_OnLoadPlayerDelegate != null)) {
                this.m_OnLoadPlayerDelegate(a);
                return;
            }
        }
        
        public void OnProgress(int a, int b, bool c) {
            if ((this.m_OnProgressDelegate != null)) {
                this.m_OnProgressDelegate(a, b, c);
                return;
            }
        }
        
        public void OnPlaystatusChange(int a) {
            if ((this.m_OnPlaystatusChangeDelegate != null)) {
                this.m_OnPlaystatusChangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Both integers are forwarded in order, so OnError(1, 2) becomes m_OnErrorDelegate(1, 2).
        /// </summary>
        public void OnError(int a, int b) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// Same internal-only creation and zero or null starting state as the first sink's
        /// constructor.
        /// </summary>
        internal _IAxPlayerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnLoadPlayerDelegate = null;
            this.m_OnProgressDelegate = null;
            this.m_OnPlaystatusChangeDelegate = null;
            this.m_OnErrorDelegate = null;
        }
    }
}
