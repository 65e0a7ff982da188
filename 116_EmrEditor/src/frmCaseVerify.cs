/*
 * WinForms window that hosts the WPF control frmCaseVerifyWpf in an ElementHost docked to fill the
 * form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms.Integration;
using Emr.Editor;
using System.Windows.Media;
namespace Emr.Editor
{
	public class frmCaseVerify : Form
	{
		#region Windows Form Designer generated code

        public frmCaseVerify()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Creates a new WPF control on each call before showing the form. Because this hides
        /// Form.Show rather than overriding it, a call through a Form reference skips that step.
        /// </summary>
        public new  void Show()
        {
            frmCaseVerifyWpf caseVerify = new frmCaseVerifyWpf();
            this.ctlEleHost.Child = caseVerify;
            base.Show();
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        private System.Windows.Forms.Integration.ElementHost ctlEleHost;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
            this.ctlEleHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ctlEleHost
            // 
            this.ctlEleHost.Dock = System.Windows.Forms.DockStyle.Fill; // 本条语句必须加入，否则WPF元素不占满Form的空间
            this.ctlEleHost.Location = new System.Drawing.Point(0, 0);
            this.ctlEleHost.Name = "ctlEleHost";
            this.ctlEleHost.Size = new System.Drawing.Size(284, 262);
            this.ctlEleHost.TabIndex = 2;
            this.ctlEleHost.Child = null;

            // 
            // frmCaseVerify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.ctlEleHost);
            this.Name = "frmCaseVerify";
            this.Text = "病历模板审核";
            this.ResumeLayout(false);


		}
		#endregion


    }
}
