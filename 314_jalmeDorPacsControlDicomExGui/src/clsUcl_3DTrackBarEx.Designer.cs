namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    partial class clsUcl_3DTrackBarEx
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_tbaMain = new clsUcl_3DTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbaMain)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tbaMain
            // 
            this.m_tbaMain.Location = new System.Drawing.Point(1, -9);
            this.m_tbaMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_tbaMain.Name = "m_tbaMain";
            this.m_tbaMain.Size = new System.Drawing.Size(251, 45);
            this.m_tbaMain.TabIndex = 0;
            this.m_tbaMain.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.m_tbaMain.Scroll += new System.EventHandler(this.m_tbaMain_Scroll);
            // 
            // clsUcl_3DTrackBarEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tbaMain);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimumSize = new System.Drawing.Size(13, 26);
            this.Name = "clsUcl_3DTrackBarEx";
            this.Size = new System.Drawing.Size(252, 26);
            this.Resize += new System.EventHandler(this.clsUcl_3DTrackBarEx_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.m_tbaMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal clsUcl_3DTrackBar m_tbaMain;
    }
}
