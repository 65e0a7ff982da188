namespace jalmeDor.Opd.Call.Led.Gui
{
    partial class frmLedSet_solreto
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

 

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLedSet_solreto));
            this.label1 = new System.Windows.Forms.Label();
            this.m_nudScreenNum = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.m_nudOrderNum = new System.Windows.Forms.NumericUpDown();
            this.m_cbkIsShow = new System.Windows.Forms.CheckBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudScreenNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudOrderNum)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15.5F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(31, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "大屏屏号";
            // 
            // m_nudScreenNum
            // 
            this.m_nudScreenNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_nudScreenNum.Font = new System.Drawing.Font("宋体", 20.5F, System.Drawing.FontStyle.Bold);
            this.m_nudScreenNum.ForeColor = System.Drawing.Color.Red;
            this.m_nudScreenNum.Location = new System.Drawing.Point(145, 17);
            this.m_nudScreenNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_nudScreenNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nudScreenNum.Name = "m_nudScreenNum";
            this.m_nudScreenNum.Size = new System.Drawing.Size(120, 39);
            this.m_nudScreenNum.TabIndex = 1;
            this.m_nudScreenNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudScreenNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15.5F);
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(42, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "排序号";
            // 
            // m_nudOrderNum
            // 
            this.m_nudOrderNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_nudOrderNum.Font = new System.Drawing.Font("宋体", 20.5F, System.Drawing.FontStyle.Bold);
            this.m_nudOrderNum.ForeColor = System.Drawing.Color.Red;
            this.m_nudOrderNum.Location = new System.Drawing.Point(145, 83);
            this.m_nudOrderNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_nudOrderNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nudOrderNum.Name = "m_nudOrderNum";
            this.m_nudOrderNum.Size = new System.Drawing.Size(120, 39);
            this.m_nudOrderNum.TabIndex = 1;
            this.m_nudOrderNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudOrderNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_cbkIsShow
            // 
            this.m_cbkIsShow.AutoSize = true;
            this.m_cbkIsShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cbkIsShow.Font = new System.Drawing.Font("宋体", 15.5F);
            this.m_cbkIsShow.ForeColor = System.Drawing.Color.Red;
            this.m_cbkIsShow.Location = new System.Drawing.Point(12, 150);
            this.m_cbkIsShow.Name = "m_cbkIsShow";
            this.m_cbkIsShow.Size = new System.Drawing.Size(320, 25);
            this.m_cbkIsShow.TabIndex = 2;
            this.m_cbkIsShow.Text = "本机叫号信息是否在大屏上显示";
            this.m_cbkIsShow.UseVisualStyleBackColor = true;
            // 
            // m_btnOK
            // 
            this.m_btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOK.Font = new System.Drawing.Font("宋体", 15.5F);
            this.m_btnOK.Location = new System.Drawing.Point(46, 207);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(106, 41);
            this.m_btnOK.TabIndex = 3;
            this.m_btnOK.Text = "确定(&O)";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCancel.Font = new System.Drawing.Font("宋体", 15.5F);
            this.m_btnCancel.Location = new System.Drawing.Point(191, 207);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(106, 41);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "取消(&C)";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // frmLedSet_solreto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 275);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_cbkIsShow);
            this.Controls.Add(this.m_nudOrderNum);
            this.Controls.Add(this.m_nudScreenNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmLedSet_solreto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "本机集中叫号设置";
            this.Load += new System.EventHandler(this.frmLedSet_solreto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_nudScreenNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudOrderNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown m_nudScreenNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_nudOrderNum;
        private System.Windows.Forms.CheckBox m_cbkIsShow;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
    }
}
