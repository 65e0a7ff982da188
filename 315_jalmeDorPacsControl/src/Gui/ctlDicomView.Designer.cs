namespace jalmeDor.Pacs.Control.Gui
{
    partial class ctlDicomView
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlDicomView));
            this.axViewBox = new AxVBoxLib.AxVBox();
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).BeginInit();
            this.SuspendLayout();
            // 
            // axViewBox
            // 
            this.axViewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axViewBox.Enabled = true;
            this.axViewBox.Location = new System.Drawing.Point(0, 0);
            this.axViewBox.Name = "axViewBox";
            this.axViewBox.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axViewBox.OcxState")));
            this.axViewBox.Size = new System.Drawing.Size(305, 259);
            this.axViewBox.TabIndex = 2;
            this.axViewBox.MouseWheelEvent += new AxVBoxLib._DVBoxEvents_MouseWheelEventHandler(this.axViewBox_MouseWheelEvent);
            // 
            // ctlDicomView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axViewBox);
            this.Name = "ctlDicomView";
            this.Size = new System.Drawing.Size(305, 259);
            this.Load += new System.EventHandler(this.ctlDicomView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public AxVBoxLib.AxVBox axViewBox;
    }
}
