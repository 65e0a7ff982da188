/*
 * Connects .NET event handlers to COM connection points for two player event interfaces, one
 * provider class per interface, each built from an object that must implement
 * IConnectionPointContainer. The first add call looks up the connection point. Every add creates a
 * sink helper, registers it with Advise, and stores the returned cookie beside the handler in a
 * shared list. Each remove finds the first helper holding an equal delegate, unregisters it by
 * cookie, and, once the list empties, releases the connection point so the next add starts over.
 * All add and remove calls lock on the provider instance.
 */
namespace PlayerShellLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    

    
    internal sealed partial class _ICTinyPlayerEventsDispEvents_EventProvider : _ICTinyPlayerEventsDispEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor; Init reads it to find the event connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add, in subscription order. It is null before the
        /// first add and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value means either that no add has run yet or that the last remove released the
        /// point; the add methods test it to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// The add methods call this while holding the lock and only when m_ConnectionPoint is
        /// null. It leaves a fresh empty helper list, so nothing from an earlier connection carries
        /// over.
        /// </summary>
        private void Init() {
            IConnectionPoint pt = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes; the result is the interface ID
            // handed to FindConnectionPoint to pick this event interface.
            Guid tmp_guid = new Guid(new Byte[] {67, 159, 60, 49, 111, 100, 
                    112, 66, 185, 176, 14, 217, 235, 189, 80, 153});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pt);
            this.m_ConnectionPoint = ((IConnectionPoint)(pt));
            // Replaces any earlier list; after a full release the field is null here.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call builds its own helper and makes its own Advise call, so three subscriptions
        /// give three connections and three cookies, even when the same handler is added twice.
        /// </summary>
        public void add_OnLoadPlayer(_ICTinyPlayerEventsDispEvents_OnLoadPlayerEventHandler handler) {
            Object obj = this;
            // lockTaken is passed by ref so that the finally block releases the monitor only when
            // Enter really took it, even if an exception is thrown during Enter.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                // Lazy connect: the first subscription, or the first one after the last removal,
                // performs the lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICTinyPlayerEventsDispEvents_SinkHelper helper = new _ICTinyPlayerEventsDispEvents_SinkHelper();
                int num = 0;
                // Advise hands back a cookie that identifies this one connection; it is stored on
                // the helper so the matching remove can Unadvise exactly this registration. If
                // Advise throws, the helper is never added to the list and the finally block still
                // releases the lock.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Only this event's delegate is set on the helper. The other delegate fields stay
                // null, and the remove methods for the other events rely on that null to skip this
                // helper.
                helper.m_OnLoadPlayerDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Scans the list from the front and removes the first helper whose OnLoadPlayer delegate
        /// equals the handler. If nothing matches, or the list is null, the call changes nothing
        /// and throws nothing.
        /// </summary>
        public void remove_OnLoadPlayer(_ICTinyPlayerEventsDispEvents_OnLoadPlayerEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                // A null list means nothing is subscribed, or everything was already released.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Taken before any removal, so at the check further down a value of 1 means
                    // the list has just become empty.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do  {
                            _ICTinyPlayerEventsDispEvents_SinkHelper helper = ((_ICTinyPlayerEventsDispEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality compares the target object and the method, so a
                            // new delegate built from the same method on the same object still
                            // matches the one that was added.
                            if (((helper.m_OnLoadPlayerDelegate != null) 
                                        && helper.m_OnLoadPlayerDelegate.Equals(handler))) {
                                // The entry leaves the list before Unadvise runs, so if Unadvise
                                // throws, the list no longer refers to this helper.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: after two adds the count is 2. The first remove leaves
                                // one helper and keeps the connection. The second remove sees a
                                // count of 1, releases the COM reference and nulls both fields, so
                                // a later add calls Init again.
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only one helper goes per call, so a handler that was added twice
                                // needs two removes.
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Same steps as add_OnLoadPlayer, except that the new helper carries a progress delegate.
        /// </summary>
        public void add_OnProgress(_ICTinyPlayerEventsDispEvents_OnProgressEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICTinyPlayerEventsDispEvents_SinkHelper helper = new _ICTinyPlayerEventsDispEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Only the progress slot is filled; the other event delegates on this helper stay
                // null.
                helper.m_OnProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Removes the first helper whose progress delegate equals the handler and follows the same
        /// release rule as remove_OnLoadPlayer.
        /// </summary>
        public void remove_OnProgress(_ICTinyPlayerEventsDispEvents_OnProgressEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do  {
                            _ICTinyPlayerEventsDispEvents_SinkHelper helper = ((_ICTinyPlayerEventsDispEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The null check skips helpers that were created for other events of
                            // this provider.
                            if (((helper.m_OnProgressDelegate != null) 
                                        && helper.m_OnProgressDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count was read before RemoveAt, so this fires only when the
                                // removed helper was the last one left.
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Same subscription flow as the other add methods, storing the handler in the play-status
        /// slot.
        /// </summary>
        public void add_OnPlaystatusChange(_ICTinyPlayerEventsDispEvents_OnPlaystatusChangeEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICTinyPlayerEventsDispEvents_SinkHelper helper = new _ICTinyPlayerEventsDispEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Leaves the load, progress and error slots null so that their remove methods
                // ignore this helper.
                helper.m_OnPlaystatusChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Matches only on the play-status delegate; helpers added through other events are passed
        /// over.
        /// </summary>
        public void remove_OnPlaystatusChange(_ICTinyPlayerEventsDispEvents_OnPlaystatusChangeEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do  {
                            _ICTinyPlayerEventsDispEvents_SinkHelper helper = ((_ICTinyPlayerEventsDispEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnPlaystatusChangeDelegate != null) 
                                        && helper.m_OnPlaystatusChangeDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // On the last removal, the connection point reference is released
                                // and both fields are reset to null, returning the provider to its
                                // state before the first add.
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Same subscription flow, storing the handler in the error slot.
        /// </summary>
        public void add_OnError(_ICTinyPlayerEventsDispEvents_OnErrorEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICTinyPlayerEventsDispEvents_SinkHelper helper = new _ICTinyPlayerEventsDispEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // One helper serves one event; only this field marks which event it was advised
                // for.
                helper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Removes the first matching error handler and releases the connection once the list is
        /// empty.
        /// </summary>
        public void remove_OnError(_ICTinyPlayerEventsDispEvents_OnErrorEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do  {
                            _ICTinyPlayerEventsDispEvents_SinkHelper helper = ((_ICTinyPlayerEventsDispEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Equality is tested on the stored delegate, so passing null finds no
                            // match.
                            if (((helper.m_OnErrorDelegate != null) 
                                        && helper.m_OnErrorDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count was taken before removal; 1 here means no helpers are
                                // left.
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// No COM lookup happens here; the cast throws InvalidCastException when the argument does
        /// not implement IConnectionPointContainer, and the connection point search waits until the
        /// first add.
        /// </summary>
        public _ICTinyPlayerEventsDispEvents_EventProvider(object connectionPointContainer) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }
        
        #region IDisposable Members

        /// <summary>
        /// Runs the type's Finalize logic right away, then GC.SuppressFinalize stops the garbage
        /// collector from calling the finalizer again for this object.
        /// </summary>
        public void Dispose()
        {
            // Invoked before SuppressFinalize so that the cleanup runs once, here, rather than
            // later on the finalizer thread.
            Finalize();
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
    
    internal sealed partial class _IAxPlayerEvents_EventProvider : _IAxPlayerEvents_Event, IDisposable {
        
        /// <summary>
        /// Source of the connection point for the second event interface; assigned by the
        /// constructor.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Same rules as in the first provider: one entry per add, null before the first add and
        /// after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add and again after the last remove.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Mirrors the first provider's Init but asks for a different event interface, so the two
        /// providers can use the same container without clashing.
        /// </summary>
        private void Init() {
            IConnectionPoint pt = null;
            // A 16-byte interface ID for this provider's event interface, which differs from the
            // one the first provider requests.
            Guid tmp_guid = new Guid(new Byte[] {60, 251, 102, 99, 173, 167, 
                    179, 65, 129, 232, 38, 14, 54, 147, 161, 26});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pt);
            this.m_ConnectionPoint = ((IConnectionPoint)(pt));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each subscription gets its own helper and Advise cookie; the same handler added twice is
        /// advised twice.
        /// </summary>
        public void add_OnLoadPlayer(_IAxPlayerEvents_OnLoadPlayerEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAxPlayerEvents_SinkHelper helper = new _IAxPlayerEvents_SinkHelper();
                int num = 0;
                // The cookie is kept on the helper because Unadvise needs it to end this specific
                // connection.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnLoadPlayerDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Removes the first helper whose load delegate equals the handler; an unknown handler or
        /// an empty provider leaves the state unchanged.
        /// </summary>
        public void remove_OnLoadPlayer(_IAxPlayerEvents_OnLoadPlayerEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do  {
                            _IAxPlayerEvents_SinkHelper helper = ((_IAxPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnLoadPlayerDelegate != null) 
                                        && helper.m_OnLoadPlayerDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with a single helper, the count is 1, so after Unadvise
                                // the connection point is released and both fields become null.
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Fills the progress slot of a new helper; the other slots stay null.
        /// </summary>
        public void add_OnProgress(_IAxPlayerEvents_OnProgressEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAxPlayerEvents_SinkHelper helper = new _IAxPlayerEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Searches only the progress slots and removes at most one helper per call.
        /// </summary>
        public void remove_OnProgress(_IAxPlayerEvents_OnProgressEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do  {
                            _IAxPlayerEvents_SinkHelper helper = ((_IAxPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnProgressDelegate != null) 
                                        && helper.m_OnProgressDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Fills the play-status slot; the next add after a full release runs Init again first.
        /// </summary>
        public void add_OnPlaystatusChange(_IAxPlayerEvents_OnPlaystatusChangeEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAxPlayerEvents_SinkHelper helper = new _IAxPlayerEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnPlaystatusChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Matches on the play-status delegate and releases the connection when the removed helper
        /// was the last.
        /// </summary>
        public void remove_OnPlaystatusChange(_IAxPlayerEvents_OnPlaystatusChangeEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do  {
                            _IAxPlayerEvents_SinkHelper helper = ((_IAxPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnPlaystatusChangeDelegate != null) 
                                        && helper.m_OnPlaystatusChangeDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Fills the error slot of a newly advised helper.
        /// </summary>
        public void add_OnError(_IAxPlayerEvents_OnErrorEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IAxPlayerEvents_SinkHelper helper = new _IAxPlayerEvents_SinkHelper();
                int num = 0;
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Removes the first matching error handler; the break below ends the scan right after a
        /// removal.
        /// </summary>
        public void remove_OnError(_IAxPlayerEvents_OnErrorEventHandler handler) {
            Object obj = this;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(obj, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do  {
                            _IAxPlayerEvents_SinkHelper helper = ((_IAxPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnErrorDelegate != null) 
                                        && helper.m_OnErrorDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Runs only when the list held exactly one helper before this
                                // removal.
                                if ((count <= 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(obj);
                }
            }
        }
        
        /// <summary>
        /// Stores the container only; an argument that does not implement IConnectionPointContainer
        /// fails this cast with InvalidCastException.
        /// </summary>
        public _IAxPlayerEvents_EventProvider(object connectionPointContainer) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainer));
        }

        #region IDisposable Members

        /// <summary>
        /// Calls Finalize directly and then suppresses the finalizer, so the cleanup does not run a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
