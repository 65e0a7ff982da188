using jalmeDor.Pub.Utility ;
namespace jalmeDor.Base.Gui
{
    partial class frmMDI_Ixdelio_lorbeTo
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMDI_Ixdelio_lorbeTo));
            this.m_epdMain = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_epdMain)).BeginInit();
            this.SuspendLayout();
            // 
            // m_epdMain
            // 
            this.m_epdMain.ContainerControl = this;
            // 
            // frmMDI_Ixdelio_lorbeTo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 356);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMDI_Ixdelio_lorbeTo";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "frmBaseForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_epdMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
