/*
 * Exposes COM connection-point events from the wrapped container as the .NET OnParam event. Each
 * added handler gets its own sink helper, which is advised on the connection point, and the
 * returned cookie is kept so that handler can be unadvised later. The connection point and helper
 * list are created lazily on the first add, and dropped after a removal when one helper was
 * registered. Add and remove lock the provider instance so they don't change these fields at the
 * same time.
 */
namespace P2PTcpReceiverLib {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _DP2PTcpReceiverEvents_EventProvider : _DP2PTcpReceiverEvents_Event, IDisposable {
        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, holding its cookie and delegate; null before Init
        /// runs and after the final removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        // Methods
        private void Init() {
            IConnectionPoint point = null;
            // Interface ID of the event interface whose connection point is looked up in the
            // container.
            Guid guid = new Guid(new byte[] { 13, 149, 247, 0x22, 0xc7, 0x91, 0xf8, 0x4f, 0x9f, 0x12, 20, 0xa4, 0x7d, 0xe7, 210, 0xa4 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event _DP2PTcpReceiverEvents_OnParamEventHandler OnParam {
            add {
                _DP2PTcpReceiverEvents_SinkHelper helper;
                int num;
                bool lockTaken = false;
                try {
                    Monitor.Enter(this, ref lockTaken);
                    // Null on the first add and again after the final removal, so Init is re-run
                    // to fetch a fresh connection point and list.
                    if (this.m_ConnectionPoint == null) {
                        this.Init();
                    }
                    helper = new _DP2PTcpReceiverEvents_SinkHelper();
                    num = 0;
                    // The cookie returned here is the only handle Unadvise accepts for this
                    // helper.
                    this.m_ConnectionPoint.Advise(helper, out num);
                    helper.m_dwCookie = num;
                    helper.m_OnParamDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    if (lockTaken) {
                        Monitor.Exit(this);
                    }
                }
            }
            remove {
                bool lockTaken = false;
                try {
                    Monitor.Enter(this, ref lockTaken);
                    // With no list there is nothing to detach, so remove does nothing.
                    if (this.m_aEventSinkHelpers != null) {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count) {
                            do {
                                _DP2PTcpReceiverEvents_SinkHelper helper = (_DP2PTcpReceiverEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                // Only the first matching helper is removed, so a handler added
                                // twice must be removed twice.
                                if ((helper.m_OnParamDelegate != null) && helper.m_OnParamDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Count was taken before RemoveAt, so one here means the list
                                    // just became empty; the connection point is released so the
                                    // next add starts over.
                                    if (count <= 1) {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                }
                                else {
                                    // The index only moves on a miss; after a hit the break ends
                                    // the loop.
                                    index++;
                                    continue;
                                }
                                break;
                            }
                            while (index < count);
                        }
                    }
                }
                finally {
                    if (lockTaken) {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// An object that is not a connection-point container fails this cast with
        /// InvalidCastException.
        /// </summary>
        public _DP2PTcpReceiverEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose() {
            // Runs this instance's Finalize through reflection, then suppresses the finalizer so
            // that work is not repeated by the garbage collector.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
