namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmLiquid
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLiquid));
            this.m_ctlLiquidSelection = new jalmeDor.Ana.Control.Gui.clsLiquidSelection();
            this.SuspendLayout();
            // 
            // m_ctlLiquidSelection
            // 
            this.m_ctlLiquidSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlLiquidSelection.Location = new System.Drawing.Point(0, 0);
            this.m_ctlLiquidSelection.MedicationTime = new System.DateTime(2010, 10, 26, 16, 53, 8, 656);
            this.m_ctlLiquidSelection.Name = "m_ctlLiquidSelection";
            this.m_ctlLiquidSelection.Size = new System.Drawing.Size(324, 471);
            this.m_ctlLiquidSelection.TabIndex = 1;
            // 
            // frmLiquid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(324, 471);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.m_ctlLiquidSelection);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLiquid";
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.DockRightAutoHide;
            this.Text = "补液输血";
            this.Load += new System.EventHandler(this.frmLiquid_Load);
            this.Enter += new System.EventHandler(this.frmLiquid_Enter);
            this.ResumeLayout(false);
        }

        #endregion

        private jalmeDor.Ana.Control.Gui.clsLiquidSelection m_ctlLiquidSelection;
    }
}
