namespace AxCRWLib
{
    /// <summary>
    /// ActiveX Control Host for _DCRW (the social security card reader control). The control is
    /// created by its CLSID when the host's handle is made; where the control is not registered,
    /// no ocx is attached and every member below throws InvalidActiveXStateException.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{5b57ac49-2fb9-4e38-b561-df4ee7c9acf6}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultEvent("RunLoad")]
    public class AxCRW : System.Windows.Forms.AxHost
    {
        private CRWLib._DCRW ocx;

        private AxCRWEventMulticaster eventMulticaster;

        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxCRW() :
                base("5b57ac49-2fb9-4e38-b561-df4ee7c9acf6")
        {
        }

        /// <summary>
        /// 读卡功能号(如 "1001" 卡信息, "1002" 个人信息, "1111" 读卡状态)
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual string Flag
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Flag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Flag;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Flag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Flag = value;
            }
        }

        /// <summary>
        /// Run 之后读出的数据
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual string Data
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Data", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Data;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Data", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Data = value;
            }
        }

        public event System.EventHandler RunLoad;

        /// <summary>
        /// 按 Flag 读卡, 返回 0 表示成功
        /// </summary>
        public virtual int Run()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Run", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.Run();
            return returnValue;
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxCRWEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CRWLib._DCRWEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((CRWLib._DCRW)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Raised by AxCRWEventMulticaster when the control reports RunLoad.
        /// </summary>
        internal void RaiseOnRunLoad(object sender, System.EventArgs e)
        {
            if ((this.RunLoad != null))
            {
                this.RunLoad(sender, e);
            }
        }
    }
}
