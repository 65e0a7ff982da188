/*
 * A single-pane version of the collapsible strip that shows only the order list. Clicking the
 * title toggles between a 30-pixel tab titled "N>>" from intNode and the 181-pixel width the
 * designer sets.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace jalmeDor.Cp.Gui.Control
{
	/// <summary>
	/// Summary description for ctlCpOrderShow.
	/// </summary>
	public class ctlCpOrderShow : System.Windows.Forms.UserControl
	{
        public int intNode;
        public System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Unlike the doctor control, true here means expanded, which is the designer's starting
		/// layout.
		/// </summary>
		private bool blnExpand = true;
        /// <summary>
        /// Keeps the expanded title while collapsed; it is empty until the first collapse.
        /// </summary>
        private string strLblText="";
        public System.Windows.Forms.ListView lstViewOrder;
		private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.FlowLayoutPanel flp;
        /// <summary>
        /// 是否自动保存变异原因
        /// </summary>
        public bool blnIsSaveVariation;
        private System.ComponentModel.IContainer components;

		public ctlCpOrderShow()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		private void ctlCpDoctorShow_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Each click flips blnExpand. Collapsing saves the title before replacing it, so expanding
		/// can restore it; for example, intNode 2 shows "2&gt;&gt;".
		/// </summary>
		private void label1_Click(object sender, System.EventArgs e)
		{
            if (blnExpand)
            {
                strLblText = lblTitle.Text;
                lblTitle.Text = intNode+">>";
                this.Width = 30;
                lstViewOrder.Visible = false;
                blnExpand = false;
            }
            else
            {
                lblTitle.Text = strLblText;
                // 181 is the designer width, enough for the 177-pixel list at x 2.
                this.Width = 181;
                lstViewOrder.Visible = true;
                blnExpand = true;
            }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose, not from the finalizer.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTitle = new System.Windows.Forms.Label();
            this.lstViewOrder = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(1, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "label1";
            this.lblTitle.Click += new System.EventHandler(this.label1_Click);
            // 
            // lstViewOrder
            // 
            this.lstViewOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstViewOrder.FullRowSelect = true;
            this.lstViewOrder.GridLines = true;
            this.lstViewOrder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstViewOrder.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(""),
            new System.Windows.Forms.ListViewItem("")});
            this.lstViewOrder.Location = new System.Drawing.Point(2, 24);
            this.lstViewOrder.MultiSelect = false;
            this.lstViewOrder.Name = "lstViewOrder";
            this.lstViewOrder.Size = new System.Drawing.Size(177, 454);
            this.lstViewOrder.TabIndex = 2;
            this.lstViewOrder.UseCompatibleStateImageBehavior = false;
            this.lstViewOrder.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "医嘱";
            this.columnHeader1.Width = 170;
            // 
            // ctlCpOrderShow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.Controls.Add(this.lstViewOrder);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ctlCpOrderShow";
            this.Size = new System.Drawing.Size(181, 481);
            this.Load += new System.EventHandler(this.ctlCpDoctorShow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
