namespace jalmeDor.Ana.Control.Gui
{
    partial class clsSingleSelection
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ctlSingleStrip = new System.Windows.Forms.ToolStrip();
            this.m_lblRecommendQuantity = new System.Windows.Forms.ToolStripLabel();
            this.m_lblPracticalQuantity = new System.Windows.Forms.ToolStripLabel();
            this.m_ctlInputStrip = new System.Windows.Forms.ToolStrip();
            this.m_lblQuantity = new System.Windows.Forms.ToolStripLabel();
            this.m_txtQuantity = new System.Windows.Forms.ToolStripTextBox();
            this.m_cboUnit = new System.Windows.Forms.ToolStripComboBox();
            this.m_lblRoute = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.m_chkMix1 = new System.Windows.Forms.CheckBox();
            this.m_chkMix2 = new System.Windows.Forms.CheckBox();
            this.m_ctlSingleStrip.SuspendLayout();
            this.m_ctlInputStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvItem
            // 
            this.m_trvItem.LineColor = System.Drawing.Color.Black;
            this.m_trvItem.Location = new System.Drawing.Point(0, 101);
            this.m_trvItem.Size = new System.Drawing.Size(250, 165);
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.Location = new System.Drawing.Point(50, 1);
            this.m_dtpDate.Value = new System.DateTime(2010, 10, 26, 17, 36, 7, 671);
            // 
            // m_ctlSingleStrip
            // 
            this.m_ctlSingleStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctlSingleStrip.AutoSize = false;
            this.m_ctlSingleStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ctlSingleStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblRecommendQuantity,
            this.m_lblPracticalQuantity});
            this.m_ctlSingleStrip.Location = new System.Drawing.Point(0, 51);
            this.m_ctlSingleStrip.Name = "m_ctlSingleStrip";
            this.m_ctlSingleStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_ctlSingleStrip.Size = new System.Drawing.Size(250, 25);
            this.m_ctlSingleStrip.TabIndex = 6;
            // 
            // m_lblRecommendQuantity
            // 
            this.m_lblRecommendQuantity.AutoSize = false;
            this.m_lblRecommendQuantity.Name = "m_lblRecommendQuantity";
            this.m_lblRecommendQuantity.Size = new System.Drawing.Size(80, 22);
            this.m_lblRecommendQuantity.Text = "推荐：";
            this.m_lblRecommendQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblPracticalQuantity
            // 
            this.m_lblPracticalQuantity.AutoSize = false;
            this.m_lblPracticalQuantity.Name = "m_lblPracticalQuantity";
            this.m_lblPracticalQuantity.Size = new System.Drawing.Size(100, 22);
            this.m_lblPracticalQuantity.Text = "实用量：";
            this.m_lblPracticalQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctlInputStrip
            // 
            this.m_ctlInputStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctlInputStrip.AutoSize = false;
            this.m_ctlInputStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ctlInputStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblQuantity,
            this.m_txtQuantity,
            this.m_cboUnit,
            this.m_lblRoute,
            this.toolStripComboBox1});
            this.m_ctlInputStrip.Location = new System.Drawing.Point(0, 76);
            this.m_ctlInputStrip.Name = "m_ctlInputStrip";
            this.m_ctlInputStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_ctlInputStrip.Size = new System.Drawing.Size(250, 25);
            this.m_ctlInputStrip.TabIndex = 7;
            // 
            // m_lblQuantity
            // 
            this.m_lblQuantity.Name = "m_lblQuantity";
            this.m_lblQuantity.Size = new System.Drawing.Size(41, 22);
            this.m_lblQuantity.Text = "剂量：";
            // 
            // m_txtQuantity
            // 
            this.m_txtQuantity.AutoSize = false;
            this.m_txtQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtQuantity.Name = "m_txtQuantity";
            this.m_txtQuantity.Size = new System.Drawing.Size(40, 21);
            // 
            // m_cboUnit
            // 
            this.m_cboUnit.AutoSize = false;
            this.m_cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboUnit.Name = "m_cboUnit";
            this.m_cboUnit.Size = new System.Drawing.Size(40, 20);
            // 
            // m_lblRoute
            // 
            this.m_lblRoute.Name = "m_lblRoute";
            this.m_lblRoute.Size = new System.Drawing.Size(41, 22);
            this.m_lblRoute.Text = "途径：";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.AutoSize = false;
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(70, 20);
            // 
            // m_chkMix1
            // 
            this.m_chkMix1.AutoSize = true;
            this.m_chkMix1.Location = new System.Drawing.Point(211, 126);
            this.m_chkMix1.Name = "m_chkMix1";
            this.m_chkMix1.Size = new System.Drawing.Size(36, 16);
            this.m_chkMix1.TabIndex = 29306;
            this.m_chkMix1.Text = "复";
            this.m_chkMix1.UseVisualStyleBackColor = true;
            // 
            // m_chkMix2
            // 
            this.m_chkMix2.AutoSize = true;
            this.m_chkMix2.Location = new System.Drawing.Point(211, 104);
            this.m_chkMix2.Name = "m_chkMix2";
            this.m_chkMix2.Size = new System.Drawing.Size(36, 16);
            this.m_chkMix2.TabIndex = 29307;
            this.m_chkMix2.Text = "复";
            this.m_chkMix2.UseVisualStyleBackColor = true;
            // 
            // clsSingleSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_ctlSingleStrip);
            this.Controls.Add(this.m_ctlInputStrip);
            this.Controls.Add(this.m_chkMix2);
            this.Controls.Add(this.m_chkMix1);
            this.MedicationTime = new System.DateTime(2010, 10, 26, 17, 36, 7, 671);
            this.Name = "clsSingleSelection";
            this.Size = new System.Drawing.Size(250, 266);
            this.Load +=new System.EventHandler(clsSingleSelection_Load);
            this.Controls.SetChildIndex(this.m_chkMix1, 0);
            this.Controls.SetChildIndex(this.m_chkMix2, 0);
            this.Controls.SetChildIndex(this.m_trvItem, 0);
            this.Controls.SetChildIndex(this.m_ctlInputStrip, 0);
            this.Controls.SetChildIndex(this.m_ctlSingleStrip, 0);
            this.m_ctlSingleStrip.ResumeLayout(false);
            this.m_ctlSingleStrip.PerformLayout();
            this.m_ctlInputStrip.ResumeLayout(false);
            this.m_ctlInputStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void clsSingleSelection_Load(object sender, System.EventArgs e)
        {
            m_ctlSingleStrip.Items.Insert(2, new System.Windows.Forms.ToolStripControlHost(m_chkMix1));
            m_ctlSingleStrip.Items.Insert(3, new System.Windows.Forms.ToolStripControlHost(m_chkMix2));
            m_chkMix1.BackColor = System.Drawing.Color.Transparent;
            m_chkMix2.BackColor = System.Drawing.Color.Transparent;
        }

        private System.Windows.Forms.ToolStrip m_ctlSingleStrip;
        private System.Windows.Forms.ToolStripLabel m_lblRecommendQuantity;
        private System.Windows.Forms.ToolStripLabel m_lblPracticalQuantity;
        private System.Windows.Forms.ToolStrip m_ctlInputStrip;
        private System.Windows.Forms.ToolStripLabel m_lblQuantity;
        private System.Windows.Forms.ToolStripTextBox m_txtQuantity;
        private System.Windows.Forms.ToolStripComboBox m_cboUnit;
        private System.Windows.Forms.ToolStripLabel m_lblRoute;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.CheckBox m_chkMix1;
        private System.Windows.Forms.CheckBox m_chkMix2;
        #endregion
    }
}
