namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    partial class frmMagnifierSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMagnifierSetting));
            this.m_lblX = new System.Windows.Forms.Label();
            this.m_txtX = new System.Windows.Forms.TextBox();
            this.m_txtY = new System.Windows.Forms.TextBox();
            this.m_lblY = new System.Windows.Forms.Label();
            this.m_txtRatio = new System.Windows.Forms.TextBox();
            this.m_lblRatio = new System.Windows.Forms.Label();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lblX
            // 
            this.m_lblX.AutoSize = true;
            this.m_lblX.Location = new System.Drawing.Point(44, 32);
            this.m_lblX.Name = "m_lblX";
            this.m_lblX.Size = new System.Drawing.Size(35, 14);
            this.m_lblX.TabIndex = 0;
            this.m_lblX.Text = "宽度";
            // 
            // m_txtX
            // 
            this.m_txtX.Location = new System.Drawing.Point(99, 29);
            this.m_txtX.Name = "m_txtX";
            this.m_txtX.Size = new System.Drawing.Size(104, 23);
            this.m_txtX.TabIndex = 1;
            // 
            // m_txtY
            // 
            this.m_txtY.Location = new System.Drawing.Point(99, 58);
            this.m_txtY.Name = "m_txtY";
            this.m_txtY.Size = new System.Drawing.Size(104, 23);
            this.m_txtY.TabIndex = 3;
            // 
            // m_lblY
            // 
            this.m_lblY.AutoSize = true;
            this.m_lblY.Location = new System.Drawing.Point(44, 61);
            this.m_lblY.Name = "m_lblY";
            this.m_lblY.Size = new System.Drawing.Size(35, 14);
            this.m_lblY.TabIndex = 2;
            this.m_lblY.Text = "高度";
            // 
            // m_txtRatio
            // 
            this.m_txtRatio.Location = new System.Drawing.Point(99, 87);
            this.m_txtRatio.Name = "m_txtRatio";
            this.m_txtRatio.Size = new System.Drawing.Size(104, 23);
            this.m_txtRatio.TabIndex = 5;
            // 
            // m_lblRatio
            // 
            this.m_lblRatio.AutoSize = true;
            this.m_lblRatio.Location = new System.Drawing.Point(44, 90);
            this.m_lblRatio.Name = "m_lblRatio";
            this.m_lblRatio.Size = new System.Drawing.Size(35, 14);
            this.m_lblRatio.TabIndex = 4;
            this.m_lblRatio.Text = "倍数";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdOK.Location = new System.Drawing.Point(47, 142);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(75, 23);
            this.m_cmdOK.TabIndex = 6;
            this.m_cmdOK.Text = "确 认";
            this.m_cmdOK.UseVisualStyleBackColor = true;
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Location = new System.Drawing.Point(128, 142);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.m_cmdCancel.TabIndex = 7;
            this.m_cmdCancel.Text = "取 消";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmMagnifierSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 196);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_txtRatio);
            this.Controls.Add(this.m_lblRatio);
            this.Controls.Add(this.m_txtY);
            this.Controls.Add(this.m_lblY);
            this.Controls.Add(this.m_txtX);
            this.Controls.Add(this.m_lblX);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMagnifierSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "放大镜设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label m_lblX;
        private System.Windows.Forms.Label m_lblY;
        private System.Windows.Forms.Label m_lblRatio;
        private System.Windows.Forms.Button m_cmdOK;
        private System.Windows.Forms.Button m_cmdCancel;
        internal System.Windows.Forms.TextBox m_txtX;
        internal System.Windows.Forms.TextBox m_txtY;
        internal System.Windows.Forms.TextBox m_txtRatio;
    }
}
