/*
 * A WinForms MDI child form whose only content is an ElementHost filling its client area. Show
 * puts a new WPF user-group relation control into that host and then shows the form.
 */
using jalmeDor.Base.Gui;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
namespace Emr.CheckRoom.Gui
{
    public partial class frmEmrUserGroupRelation : frmMDI_Child_Base
    {
        public frmEmrUserGroupRelation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses new rather than override, so the WPF control is created only when Show is called
        /// through this type; each such call replaces the hosted control.
        /// </summary>
        public new void Show()
        {
            frmEmrUserGroupRelationWpf RelationWpf = new frmEmrUserGroupRelationWpf();
            this.ctlEleHost.Child = RelationWpf;
            base.Show();
        }
 
        #region 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container, then lets the base form dispose the
            // rest.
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
            // 
            // ctlEleHost
            // 
            this.ctlEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlEleHost.Location = new System.Drawing.Point(0, 0);
            this.ctlEleHost.Name = "ctlEleHost";
            this.ctlEleHost.Size = new System.Drawing.Size(511, 381);
            this.ctlEleHost.TabIndex = 2;
            this.ctlEleHost.Child = null;
            // 
            // frmEmrUserGroupRelation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 381);
            this.Controls.Add(this.ctlEleHost);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmEmrUserGroupRelation";
            this.Text = "审核用户设置";
            this.ResumeLayout(false);

        }
        #endregion
        #region 
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost ctlEleHost;
        #endregion 
    }
}
