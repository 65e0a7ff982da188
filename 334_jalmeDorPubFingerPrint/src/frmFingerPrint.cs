/*
 * Defines the fixed, topmost dialog that hosts the sensor ActiveX control and a cover label, which
 * clsFingerPrint shows and hides around each capture. The control and label are internal so that
 * class can drive them directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace jalmeDor.Pub.FingerPrint
{
	internal class frmFingerPrint : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label lblCover;
		internal AxFingerPrint.AxEpassFP axEpassFP1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public frmFingerPrint()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFingerPrint));
			this.lblCover = new System.Windows.Forms.Label();
			this.axEpassFP1 = new AxFingerPrint.AxEpassFP();
			((System.ComponentModel.ISupportInitialize)(this.axEpassFP1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblCover
			// 
			this.lblCover.Location = new System.Drawing.Point(0, 0);
			this.lblCover.Name = "lblCover";
			this.lblCover.Size = new System.Drawing.Size(160, 192);
			this.lblCover.TabIndex = 1;
			this.lblCover.Text = "Cover";
			// 
			// axEpassFP1
			// 
			this.axEpassFP1.Enabled = true;
			this.axEpassFP1.Location = new System.Drawing.Point(2, 18);
			this.axEpassFP1.Name = "axEpassFP1";
			this.axEpassFP1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axEpassFP1.OcxState")));
			this.axEpassFP1.Size = new System.Drawing.Size(158, 174);
			this.axEpassFP1.TabIndex = 2;
			// 
			// frmFingerPrint
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(161, 191);
			this.ControlBox = false;
			this.Controls.Add(this.axEpassFP1);
			this.Controls.Add(this.lblCover);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFingerPrint";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "指纹识别系统";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmFingerPrint_Load);
			((System.ComponentModel.ISupportInitialize)(this.axEpassFP1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Escape closes the dialog and is reported as handled, so the key is not processed
		/// further.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(keyData == Keys.Escape)
			{
				this.Close();
				return true;
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// When the form loads, the designer placeholder text is cleared and the cover is turned
		/// white.
		/// </summary>
		private void frmFingerPrint_Load(object sender, System.EventArgs e)
		{
			lblCover.BackColor = Color.White;
			lblCover.Text = "";
		}

	}
}
