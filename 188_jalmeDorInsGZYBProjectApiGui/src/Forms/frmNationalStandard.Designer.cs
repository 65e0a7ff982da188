using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmNationalStandard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(1000, 650);
            m_mthAddControls();
            m_mthAddColumns();
            m_mthAddEvents();
            this.Text = "国家标准编码对照";
            this.ResumeLayout(false);
        }
    }
}
