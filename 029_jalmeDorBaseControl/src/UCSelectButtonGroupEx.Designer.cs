namespace jalmeDor.Base.Control
{
    partial class UCSelectButtonGroupEx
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

        private void InitializeComponent()
        {
            this.flowGroupButton = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowGroupButton
            // 
            this.flowGroupButton.AutoScroll = true;
            this.flowGroupButton.BackColor = System.Drawing.Color.White;
            this.flowGroupButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowGroupButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowGroupButton.Location = new System.Drawing.Point(0, 0);
            this.flowGroupButton.Name = "flowGroupButton";
            this.flowGroupButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flowGroupButton.Size = new System.Drawing.Size(555, 118);
            this.flowGroupButton.TabIndex = 0;
            this.flowGroupButton.WrapContents = false;
            this.flowGroupButton.SizeChanged += new System.EventHandler(this.flowGroupButton_SizeChanged);
            // 
            // UCSelectButtonGroupEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowGroupButton);
            this.Name = "UCSelectButtonGroupEx";
            this.Size = new System.Drawing.Size(555, 118);
            this.Load += new System.EventHandler(this.UCSelectButtonGroupEx_Load);
            this.Resize += new System.EventHandler(this.UCSelectButtonGroupEx_Resize);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowGroupButton;
    }
}
