namespace jalmeDor.Base.Gui
{
    partial class frmMDI_Child_Base
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ErrorProvider m_epdMain;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_epdMain = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_epdMain)).BeginInit();
            this.SuspendLayout();
            // 
            // m_epdMain
            // 
            this.m_epdMain.ContainerControl = this;
            // 
            // frmMDI_Child_Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 356);
            this.Name = "frmMDI_Child_Base";
            this.Text = "frmMDI_Child_Base";
            ((System.ComponentModel.ISupportInitialize)(this.m_epdMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
