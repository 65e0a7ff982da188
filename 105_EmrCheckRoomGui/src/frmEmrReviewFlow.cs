using jalmeDor.Base.Gui;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Emr.CheckRoom.Gui
{
    /// <summary>
    /// 审核流程设置：主窗体按类名打开 (frmEditorNavegate/frmNavegate 的 "Emr.CheckRoom.Gui.frmEmrReviewFlow")，
    /// 内容是 WPF 的 frmEmrReviewFlowWpf（与 frmEmrUserGroupRelation 同样由 ElementHost 承载）。
    /// </summary>
    public partial class frmEmrReviewFlow : frmMDI_Child_Base
    {
        public frmEmrReviewFlow()
        {
            InitializeComponent();
        }

        public new void Show()
        {
            frmEmrReviewFlowWpf ReviewFlowWpf = new frmEmrReviewFlowWpf();
            this.ctlEleHost.Child = ReviewFlowWpf;
            base.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctlEleHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            this.ctlEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlEleHost.Location = new System.Drawing.Point(0, 0);
            this.ctlEleHost.Name = "ctlEleHost";
            this.ctlEleHost.Size = new System.Drawing.Size(800, 500);
            this.ctlEleHost.TabIndex = 2;
            this.ctlEleHost.Child = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.ctlEleHost);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmEmrReviewFlow";
            this.Text = "审核流程设置";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost ctlEleHost;
    }
}
