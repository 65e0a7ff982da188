namespace jalmeDor.Valrilor.SymeRex.Gui
{
    partial class ChargeInfo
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.webPreCharegeInfo = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webPreCharegeInfo
            // 
            this.webPreCharegeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webPreCharegeInfo.IsWebBrowserContextMenuEnabled = false;
            this.webPreCharegeInfo.Location = new System.Drawing.Point(0, 0);
            this.webPreCharegeInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.webPreCharegeInfo.Name = "webPreCharegeInfo";
            this.webPreCharegeInfo.Size = new System.Drawing.Size(679, 192);
            this.webPreCharegeInfo.TabIndex = 0;
            this.webPreCharegeInfo.WebBrowserShortcutsEnabled = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.webPreCharegeInfo);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(679, 192);
            this.panel1.TabIndex = 57;
            // 
            // ChargeInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ChargeInfo";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(683, 195);
            this.Load += new System.EventHandler(this.PreChargeInfo_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.WebBrowser webPreCharegeInfo;
        private System.Windows.Forms.Panel panel1;
    }
}
