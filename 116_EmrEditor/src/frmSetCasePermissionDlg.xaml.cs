/*
 * Shows a WPF permission control inside a Windows Forms window through a form-filling ElementHost.
 * m_mthShow creates the control, attaches it to the host, runs its own m_mthShow, then shows the
 * form.
 */
using System.Windows.Forms;
using System.Drawing;
using Emr.EditorSet.Gui;
using System.Windows.Media;

namespace Emr.Editor
{
    public class frmSetCasePermissionDlg : Form
    {
        private System.Windows.Forms.Integration.ElementHost ctlElement1;


        private System.ComponentModel.IContainer components = null;

        public frmSetCasePermissionDlg()
        {
            this.InitializeComponent();
        }

        public void m_mthShow()
        {
            frmSetCasePermissionDlgWpf objFrm = new frmSetCasePermissionDlgWpf();

            // Each call attaches a new control, which replaces any earlier child.
            ctlElement1.Child = objFrm;

            objFrm.m_mthShow();
            // Show is modeless, so this returns while the form stays open.
            this.Show();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.ctlElement1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ctlElement1
            // 
            this.ctlElement1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlElement1.Location = new System.Drawing.Point(0, 0);
            this.ctlElement1.Name = "ctlElement1";
            this.ctlElement1.Size = new System.Drawing.Size(690, 433);
            this.ctlElement1.TabIndex = 1;
            this.ctlElement1.Child = null;
            // 
            // frmSetCasePermissionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 433);
            this.Controls.Add(this.ctlElement1);
            this.Name = "frmSetCasePermissionDlg";
            this.Text = "病历文书权限设置";
            this.ResumeLayout(false);

        }
    }
}
