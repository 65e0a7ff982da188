/*
 * Hosts a COM ActiveX control inside Windows Forms and exposes its methods as ordinary .NET calls.
 * AxHost creates the control from the class id given to the base constructor, then calls
 * AttachInterfaces, which caches the control's dispatch interface in ocx. Each public method
 * checks that field and passes its arguments through unchanged, returning the control's bool
 * result where there is one. CreateSink connects an event sink object to the control's event
 * connection point, and DetachSink disconnects it. The sink class declares nothing beyond a
 * constructor that stores its host.
 */
namespace AxCHNBAROCXLib {
    
    
    /// <summary>
    ///ActiveX Control Host for _DChnBarOcx 
    ///</summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{662b20ab-67df-11d8-bf95-0050eb03659b}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxChnBarOcx : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Set only in AttachInterfaces, and null before that or if the cast there fails; every
        /// public method tests it first.
        /// </summary>
        private CHNBAROCXLib._DChnBarOcx ocx;
        
        /// <summary>
        /// Sink object given to the connection point in CreateSink; the field keeps it alive for as
        /// long as the connection exists.
        /// </summary>
        private AxChnBarOcxEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle from CreateSink that DetachSink uses to disconnect; null if CreateSink
        /// failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The class id string here must match the ClsidAttribute above, since AxHost uses it to
        /// create the control instance.
        /// </summary>
        public AxChnBarOcx() : 
                base("662b20ab-67df-11d8-bf95-0050eb03659b") {
        }

        /// <summary>
        /// Throws instead of returning false when the control is not attached, so callers can tell
        /// "not ready" apart from a call the control rejected.
        /// </summary>
        public virtual bool ComInitial(short comport) {
            if ((this.ocx == null)) {
                // MethodInvoke marks the failure as a method call rather than a property get or
                // set, and the first argument names the member in the message.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComInitial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComInitial(comport);
            return returnValue;
        }
        
        public virtual void ComClose() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComClose", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ComClose();
        }
        
        public virtual bool ComSetTimer(short ledNum) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComSetTimer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComSetTimer(ledNum);
            return returnValue;
        }
        
        public virtual bool ComResetCpu(short ledNum) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComResetCpu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComResetCpu(ledNum);
            return returnValue;
        }
        
        public virtual bool ComSetBright(short ledNum, short brightLevel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComSetBright", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComSetBright(ledNum, brightLevel);
            return returnValue;
        }
        
        public virtual bool ComSetProgCount(short ledNum, short count) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComSetProgCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComSetProgCount(ledNum, count);
            return returnValue;
        }
        
        public virtual bool ComSetLedBarWidth(short ledNum, short width) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComSetLedBarWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComSetLedBarWidth(ledNum, width);
            return returnValue;
        }
        
        public virtual bool ComSendAProg(short ledNum, short progNum, string progPtr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComSendAProg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComSendAProg(ledNum, progNum, progPtr);
            return returnValue;
        }
        
        /// <summary>
        /// The @ prefix lets the parameter keep the keyword name string; all seven arguments reach
        /// the control in the same order.
        /// </summary>
        public virtual bool ComShowDirectly(short ledNum, short enterMode, short enterSpeed, short dispDelay, short showTimerFlag, short charAttrib, string @string) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComShowDirectly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComShowDirectly(ledNum, enterMode, enterSpeed, dispDelay, showTimerFlag, charAttrib, @string);
            return returnValue;
        }
        
        public virtual bool ComShowDirectlyProg(short ledNum, string progPtr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComShowDirectlyProg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComShowDirectlyProg(ledNum, progPtr);
            return returnValue;
        }
        
        public virtual bool ComShowInsertly(short ledNum, short enterMode, short enterSpeed, short dispDelay, short showTimerFlag, short charAttrib, string @string) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComShowInsertly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComShowInsertly(ledNum, enterMode, enterSpeed, dispDelay, showTimerFlag, charAttrib, @string);
            return returnValue;
        }
        
        public virtual bool ComShowInsertlyProg(short ledNum, string progPtr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ComShowInsertlyProg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ComShowInsertlyProg(ledNum, progPtr);
            return returnValue;
        }
        
        /// <summary>
        /// Any exception here is swallowed, which leaves events unconnected while method calls keep
        /// working, so a missing event connection shows up as silence, not as an error.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxChnBarOcxEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CHNBAROCXLib._DChnBarOcxEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// If CreateSink failed, cookie is null and Disconnect throws; the empty catch absorbs that
        /// as well as any failure during disconnection.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the hosted control's object; if the cast to _DChnBarOcx fails, the
        /// exception is dropped and ocx stays null, so every public method then throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((CHNBAROCXLib._DChnBarOcx)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    ///Supports SinkHelper for _DChnBarOcxEvents 
    ///</summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxChnBarOcxEventMulticaster : CHNBAROCXLib._DChnBarOcxEvents {
        
        /// <summary>
        /// Back reference to the hosting control, set once in the constructor from the instance
        /// CreateSink passes in.
        /// </summary>
        private AxChnBarOcx parent;
        
        public AxChnBarOcxEventMulticaster(AxChnBarOcx parent) {
            this.parent = parent;
        }
    }
}
