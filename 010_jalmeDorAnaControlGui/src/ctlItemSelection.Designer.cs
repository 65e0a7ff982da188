namespace jalmeDor.Ana.Control.Gui
{
    partial class ctlItemSelection
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlItemSelection));
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtSeach = new System.Windows.Forms.TextBox();
            this.m_lsvResult = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(1, -3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 36);
            this.label1.TabIndex = 0;
            this.label1.DoubleClick += new System.EventHandler(this.label3_DoubleClick);
            // 
            // m_txtSeach
            // 
            this.m_txtSeach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSeach.Location = new System.Drawing.Point(37, 4);
            this.m_txtSeach.Name = "m_txtSeach";
            this.m_txtSeach.Size = new System.Drawing.Size(278, 23);
            this.m_txtSeach.TabIndex = 1;
            this.m_txtSeach.TextChanged += new System.EventHandler(this.m_txtSeach_TextChanged);
            this.m_txtSeach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSeach_KeyDown);
            // 
            // m_lsvResult
            // 
            this.m_lsvResult.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.m_lsvResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvResult.FullRowSelect = true;
            this.m_lsvResult.GridLines = true;
            this.m_lsvResult.HideSelection = false;
            this.m_lsvResult.Location = new System.Drawing.Point(3, 33);
            this.m_lsvResult.MultiSelect = false;
            this.m_lsvResult.Name = "m_lsvResult";
            this.m_lsvResult.ShowGroups = false;
            this.m_lsvResult.Size = new System.Drawing.Size(312, 142);
            this.m_lsvResult.TabIndex = 2;
            this.m_lsvResult.UseCompatibleStateImageBehavior = false;
            this.m_lsvResult.View = System.Windows.Forms.View.Details;
            this.m_lsvResult.DoubleClick += new System.EventHandler(this.m_lsvResult_DoubleClick);
            this.m_lsvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvResult_KeyDown);
            // 
            // ctlItemSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_lsvResult);
            this.Controls.Add(this.m_txtSeach);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlItemSelection";
            this.Size = new System.Drawing.Size(318, 178);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtSeach;
        private System.Windows.Forms.ListView m_lsvResult;
    }
}
