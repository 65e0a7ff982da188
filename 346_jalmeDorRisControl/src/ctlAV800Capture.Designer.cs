namespace jalmeDor.Ris.Control
{
    partial class ctlAV800Capture
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlAV800Capture));
            this.m_ctlVideo = new AxRECORDERLib.AxRecorder();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ctlVideo
            // 
            this.m_ctlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlVideo.Enabled = true;
            this.m_ctlVideo.Location = new System.Drawing.Point(0, 0);
            this.m_ctlVideo.Name = "m_ctlVideo";
            this.m_ctlVideo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_ctlVideo.OcxState")));
            this.m_ctlVideo.Size = new System.Drawing.Size(640, 480);
            this.m_ctlVideo.TabIndex = 0;
            // 
            // ctlAV800Capture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlVideo);
            this.Name = "ctlAV800Capture";
            this.Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlVideo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxRECORDERLib.AxRecorder m_ctlVideo;
    }
}
