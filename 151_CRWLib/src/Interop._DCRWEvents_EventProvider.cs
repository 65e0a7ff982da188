/*
 * Bridges a COM connection point to the .NET RunLoad event: the first subscription looks up the
 * connection point on the container given to the constructor, and each subscribed delegate gets
 * its own sink helper advised on that point. Add and remove both lock on this instance. The helper
 * list and the connection point are created together and cleared together once the last subscriber
 * is removed, so a later add runs Init again.
 */
using System;
using System.Runtime.InteropServices;
namespace CRWLib {
    internal sealed partial class _DCRWEvents_EventProvider : _DCRWEvents_Event, IDisposable {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = null;
            // The interface identifier is built from a fixed 16-byte array and passed by ref, as
            // FindConnectionPoint requires.
            System.Guid tmp = new System.Guid(new byte[] {
                        119,
                        110,
                        91,
                        224,
                        145,
                        67,
                        252,
                        70,
                        156,
                        192,
                        76,
                        88,
                        17,
                        246,
                        236,
                        155});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out RetVal);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(RetVal));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public event _DCRWEvents_RunLoadEventHandler RunLoad {
            add {
                lock (this) {
                    // A null connection point means no subscriber is active, either before the
                    // first add or after the last remove released it.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _DCRWEvents_SinkHelper helper = new _DCRWEvents_SinkHelper();
                    int cookie = new int();
                    // Advise registers the helper as a sink and returns the cookie that Unadvise
                    // later needs to detach exactly this helper.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_RunLoadDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove {
                lock (this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _DCRWEvents_SinkHelper helper = ((_DCRWEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Only the first helper whose delegate equals the value is removed; an
                            // unmatched value leaves everything unchanged.
                            if (((helper.m_RunLoadDelegate != null)
                                        && helper.m_RunLoadDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // cnt is the count before removal, so with 2 helpers one stays and
                                // the point is kept; with 1 the list is now empty and the point is
                                // released.
                                if ((cnt > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The container is cast at once, so an object without IConnectionPointContainer throws
        /// here rather than at the first subscription.
        /// </summary>
        public _DCRWEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
