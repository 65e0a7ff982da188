namespace jalmeDor.Opd.Appointment.Gui.RenWuControl
{
    partial class frmTaoCanDataWindowPrint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.button1 = new System.Windows.Forms.Button();
            this.dwc = new Sybase.DataWindow.DataWindowControl();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 31;
            this.button1.Text = "打印";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dwc
            // 
            this.dwc.DataWindowObject = "";
            this.dwc.LibraryList = "";
            this.dwc.Location = new System.Drawing.Point(11, 73);
            this.dwc.Name = "dwc";
            this.dwc.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dwc.Size = new System.Drawing.Size(792, 424);
            this.dwc.TabIndex = 32;
            this.dwc.Text = "dataWindowControl1";
            // 
            // frmTaoCanDataWindowPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(812, 502);
            this.Controls.Add(this.dwc);
            this.Controls.Add(this.button1);
            this.Name = "frmTaoCanDataWindowPrint";
            this.Load += new System.EventHandler(this.frmTaoCanDataWindowPrint_Load);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.dwc, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        internal Sybase.DataWindow.DataWindowControl dwc;
    }
}
