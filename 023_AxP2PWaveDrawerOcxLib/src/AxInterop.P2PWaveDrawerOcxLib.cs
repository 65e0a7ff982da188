/*
 * Hosts a COM ActiveX control in a Windows Forms AxHost so it can sit on a form and be called from
 * .NET. AxHost creates the COM object from the CLSID given to the base constructor. It then calls
 * AttachInterfaces, which casts the object to the _DP2PWaveDrawerOcx interface and stores it in
 * ocx. CreateSink next connects an event sink to the control's connection point, and DetachSink
 * disconnects it on teardown. Every public method checks ocx for null and, if it is set, forwards
 * its arguments unchanged and returns the COM result.
 */
namespace AxP2PWaveDrawerOcxLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    
    
    [DesignTimeVisibleAttribute(true)]
    [ClsidAttribute("{3c104948-6c4e-4e7e-9e67-26d051a84d22}")]
    public class AxP2PWaveDrawerOcx : AxHost
    {
        
        /// <summary>
        /// Set only by AttachInterfaces. It stays null until the ActiveX object exists, or if the
        /// cast fails, and while it is null every wrapper method throws
        /// InvalidActiveXStateException.
        /// </summary>
        private P2PWaveDrawerOcxLib._DP2PWaveDrawerOcx ocx;
        
        private AxP2PWaveDrawerOcxEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle for the event connection made in CreateSink, which DetachSink uses to disconnect;
        /// it stays null if CreateSink failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AxP2PWaveDrawerOcx() : 
                base("3c104948-6c4e-4e7e-9e67-26d051a84d22")
        {
            // Routes AxHost's about-box request to the AboutBox method below, which forwards it to
            // the COM control.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual void AboutBox() {
            // Each wrapper uses this same guard, so a call made before the control is created on a
            // form raises an AxHost state error instead of a null dereference.
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual void Initialize() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Initialize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Initialize();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual void SetBeep(bool beep_on) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetBeep", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetBeep(beep_on);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual bool LoadDrawRes(string title_file, string wave_file, string param_file, string param_ids, int param_id_num, string wave_ids, int wave_id_num) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadDrawRes", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The strings and counts pass straight through, and param_id_num and wave_id_num are
            // not checked against the id strings here.
            bool returnValue = ocx.LoadDrawRes(title_file, wave_file, param_file, param_ids, param_id_num, wave_ids, wave_id_num);
            return returnValue;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual void SetWaveTitleFont(string font_name, int font_size) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetWaveTitleFont", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetWaveTitleFont(font_name, font_size);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual void SetParamTitleFont(string font_name, int font_size) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetParamTitleFont", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetParamTitleFont(font_name, font_size);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual void DrawBackground(int x, int y, int width, int height) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DrawBackground", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DrawBackground(x, y, width, height);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual void Stop() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Stop();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual bool StartUp() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StartUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = ocx.StartUp();
            return returnValue;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual bool TransMonData(ulong mon_data_addr) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("TransMonData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The address is passed as a ulong, while TransMonDataV below takes the value boxed as
            // an object; neither wrapper inspects it.
            bool returnValue = ocx.TransMonData(mon_data_addr);
            return returnValue;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual bool TransMonDataV(object mon_data_addr) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("TransMonDataV", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = ocx.TransMonDataV(mon_data_addr);
            return returnValue;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void CreateSink() {
            try {
                // The sink holds a reference back to this wrapper.
                eventMulticaster = new AxP2PWaveDrawerOcxEventMulticaster(this);
                // Connecting needs ocx to be set, so this relies on AttachInterfaces having run
                // first; any failure here is caught and leaves no event connection.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(P2PWaveDrawerOcxLib._DP2PWaveDrawerOcxEvents));
            }
            catch (System.Exception e) {
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void DetachSink() {
            try {
                // If CreateSink failed, cookie is null, and the resulting exception is caught so
                // that teardown continues.
                cookie.Disconnect();
            }
            catch (System.Exception e) {
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void AttachInterfaces() {
            try {
                // GetOcx returns the underlying COM object, and the cast queries it for the
                // dispatch interface; if the cast fails, ocx stays null.
                ocx = ((P2PWaveDrawerOcxLib._DP2PWaveDrawerOcx)(this.GetOcx()));
            }
            catch (System.Exception e) {
            }
        }
    }
    
    /// <summary>
    /// Event sink object registered with the control's connection point; ClassInterfaceType.None
    /// exposes only the implemented event interface to COM.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxP2PWaveDrawerOcxEventMulticaster : P2PWaveDrawerOcxLib._DP2PWaveDrawerOcxEvents {
        
        private AxP2PWaveDrawerOcx parent;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AxP2PWaveDrawerOcxEventMulticaster(AxP2PWaveDrawerOcx parent) {
            this.parent = parent;
        }
    }
}
