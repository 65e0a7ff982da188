namespace jalmeDor.Base.Control
{
    partial class ctlItemSelection
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlItemSelection));
            this.m_txtSeach = new System.Windows.Forms.TextBox();
            this.m_lsvResult = new System.Windows.Forms.ListView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_txtSeach
            // 
            this.m_txtSeach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSeach.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSeach.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtSeach.Location = new System.Drawing.Point(35, 5);
            this.m_txtSeach.Name = "m_txtSeach";
            this.m_txtSeach.Size = new System.Drawing.Size(278, 25);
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
            this.m_lsvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvResult.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(2, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // ctlItemSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_lsvResult);
            this.Controls.Add(this.m_txtSeach);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlItemSelection";
            this.Size = new System.Drawing.Size(318, 178);
            this.VisibleChanged += new System.EventHandler(this.ctlItemSelection_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox m_txtSeach;
        private System.Windows.Forms.ListView m_lsvResult;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
