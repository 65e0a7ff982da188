/*
 * Wraps a COM ActiveX control, identified by the CLSID given to AxHost, so that Windows Forms code
 * can host it and call it. Once AxHost has created the native control it calls AttachInterfaces,
 * which stores the control's dispatch interface in ocx. Every public method forwards its arguments
 * to ocx and returns any result unchanged. Until that cast succeeds ocx is null, and each method
 * throws InvalidActiveXStateException instead. CreateSink and DetachSink connect a multicaster to
 * the control's event connection point and break that link, and all three hooks swallow any
 * exception.
 */
namespace AxDcmPrintPreviewOcxLib
{
    /// <summary>
    /// AxHost uses this CLSID to create the native control; it matches the string passed to the
    /// base constructor. DesignTimeVisible lets the designer list the control.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{2240ed50-1953-4e4d-ac49-9c2e78c8f2ec}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxDcmPrintPreviewOcx : System.Windows.Forms.AxHost {
        /// <summary>
        /// Stays null until AttachInterfaces casts GetOcx successfully.
        /// </summary>
        private DcmPrintPreviewOcxLib._DDcmPrintPreviewOcx ocx;

        private AxDcmPrintPreviewOcxEventMulticaster eventMulticaster;

        /// <summary>
        /// Created when the multicaster is connected to the event interface; DetachSink needs it to
        /// break that connection.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxDcmPrintPreviewOcx() : 
                base("2240ed50-1953-4e4d-ac49-9c2e78c8f2ec") {
            // Routes AxHost's about-box request to AboutBox, so that request also needs ocx to be
            // set.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        public virtual void AboutBox() {
            // A call made before the control exists, or after the interface cast failed, fails
            // here with the method name rather than with a NullReferenceException.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        public virtual void SetFilmSize(int width, int height) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFilmSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFilmSize(width, height);
        }
        
        public virtual void SetFilmFormat(int row, int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFilmFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFilmFormat(row, col);
        }
        
        public virtual void SetZoomType(int zoom_type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetZoomType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetZoomType(zoom_type);
        }
        
        public virtual int GetFilmCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFilmCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetFilmCount();
            return returnValue;
        }
        
        /// <summary>
        /// The 64-bit unsigned value goes to the control as it is, and the int result is returned
        /// without being interpreted.
        /// </summary>
        public virtual int PreviewProcess(ulong src_dibs) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PreviewProcess", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.PreviewProcess(src_dibs);
            return returnValue;
        }
        
        public virtual int PreviewFilm(int film_index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PreviewFilm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.PreviewFilm(film_index);
            return returnValue;
        }
        
        public virtual void PreviewNextFilm() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PreviewNextFilm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PreviewNextFilm();
        }
        
        /// <summary>
        /// Declared virtual rather than override, so it hides Control.Refresh. A call through a
        /// Control reference runs the base repaint, while a call through this type goes to the
        /// ActiveX method.
        /// </summary>
        public virtual void Refresh() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }
        
        public virtual void SetOrientation(int orientation) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetOrientation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetOrientation(orientation);
        }
        
        /// <summary>
        /// The X variants take strings instead of ints, and both forms reach the control with no
        /// checks here.
        /// </summary>
        public virtual void SetFilmFormatX(string format) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFilmFormatX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFilmFormatX(format);
        }
        
        public virtual void SetZoomTypeX(string zoom_type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetZoomTypeX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetZoomTypeX(zoom_type);
        }
        
        public virtual void SetOrientationX(string orientation) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetOrientationX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetOrientationX(orientation);
        }
        
        protected override void CreateSink() {
            // If this step fails, cookie stays null and the control raises no events into the
            // multicaster.
            try {
                this.eventMulticaster = new AxDcmPrintPreviewOcxEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DcmPrintPreviewOcxLib._DDcmPrintPreviewOcxEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            try {
                // If CreateSink failed, cookie is null and the exception from this call is caught
                // here, so detaching never throws.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                // If the control does not support this interface the cast fails, ocx stays null,
                // and later calls throw InvalidActiveXStateException.
                this.ocx = ((DcmPrintPreviewOcxLib._DDcmPrintPreviewOcx)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None means COM sees this object only through the event interface it
    /// implements, and that is the interface ConnectionPointCookie binds to.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxDcmPrintPreviewOcxEventMulticaster : DcmPrintPreviewOcxLib._DDcmPrintPreviewOcxEvents {
        
        private AxDcmPrintPreviewOcx parent;
        
        public AxDcmPrintPreviewOcxEventMulticaster(AxDcmPrintPreviewOcx parent) {
            this.parent = parent;
        }
    }
}
