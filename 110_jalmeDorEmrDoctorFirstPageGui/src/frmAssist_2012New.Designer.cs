namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    partial class frmAssist_2012New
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssist_2012New));
            this.m_btnBFZ = new System.Windows.Forms.Button();
            this.m_cbo_BFZ_FSS = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_SJMXS = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_BXZ = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_CXHXZ = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_SKLK = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_S = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_HXSJ = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_GZ = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_SLDXWL = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_FBGR = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_RGQDYWTC = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_CSSLS = new System.Windows.Forms.CheckBox();
            this.m_cbo_BFZ_SJMZGTC = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_btnBFZ
            // 
            this.m_btnBFZ.Location = new System.Drawing.Point(250, 115);
            this.m_btnBFZ.Name = "m_btnBFZ";
            this.m_btnBFZ.Size = new System.Drawing.Size(54, 23);
            this.m_btnBFZ.TabIndex = 23;
            this.m_btnBFZ.Text = "确定";
            this.m_btnBFZ.UseVisualStyleBackColor = true;
            this.m_btnBFZ.Click += new System.EventHandler(this.m_btnBFZ_Click);
            // 
            // m_cbo_BFZ_FSS
            // 
            this.m_cbo_BFZ_FSS.AccessibleDescription = "并发症>肺栓塞";
            this.m_cbo_BFZ_FSS.AutoSize = true;
            this.m_cbo_BFZ_FSS.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_FSS.Location = new System.Drawing.Point(12, 7);
            this.m_cbo_BFZ_FSS.Name = "m_cbo_BFZ_FSS";
            this.m_cbo_BFZ_FSS.Size = new System.Drawing.Size(68, 18);
            this.m_cbo_BFZ_FSS.TabIndex = 12;
            this.m_cbo_BFZ_FSS.Text = "肺栓塞";
            this.m_cbo_BFZ_FSS.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_SJMXS
            // 
            this.m_cbo_BFZ_SJMXS.AccessibleDescription = "并发症>深静脉血栓";
            this.m_cbo_BFZ_SJMXS.AutoSize = true;
            this.m_cbo_BFZ_SJMXS.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_SJMXS.Location = new System.Drawing.Point(117, 7);
            this.m_cbo_BFZ_SJMXS.Name = "m_cbo_BFZ_SJMXS";
            this.m_cbo_BFZ_SJMXS.Size = new System.Drawing.Size(96, 18);
            this.m_cbo_BFZ_SJMXS.TabIndex = 13;
            this.m_cbo_BFZ_SJMXS.Text = "深静脉血栓";
            this.m_cbo_BFZ_SJMXS.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_BXZ
            // 
            this.m_cbo_BFZ_BXZ.AccessibleDescription = "并发症>败血症";
            this.m_cbo_BFZ_BXZ.AutoSize = true;
            this.m_cbo_BFZ_BXZ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_BXZ.Location = new System.Drawing.Point(250, 7);
            this.m_cbo_BFZ_BXZ.Name = "m_cbo_BFZ_BXZ";
            this.m_cbo_BFZ_BXZ.Size = new System.Drawing.Size(68, 18);
            this.m_cbo_BFZ_BXZ.TabIndex = 14;
            this.m_cbo_BFZ_BXZ.Text = "败血症";
            this.m_cbo_BFZ_BXZ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_CXHXZ
            // 
            this.m_cbo_BFZ_CXHXZ.AccessibleDescription = "并发症>出血或血肿";
            this.m_cbo_BFZ_CXHXZ.AutoSize = true;
            this.m_cbo_BFZ_CXHXZ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_CXHXZ.Location = new System.Drawing.Point(355, 7);
            this.m_cbo_BFZ_CXHXZ.Name = "m_cbo_BFZ_CXHXZ";
            this.m_cbo_BFZ_CXHXZ.Size = new System.Drawing.Size(96, 18);
            this.m_cbo_BFZ_CXHXZ.TabIndex = 15;
            this.m_cbo_BFZ_CXHXZ.Text = "出血或血肿";
            this.m_cbo_BFZ_CXHXZ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_SKLK
            // 
            this.m_cbo_BFZ_SKLK.AccessibleDescription = "并发症>伤口裂开";
            this.m_cbo_BFZ_SKLK.AutoSize = true;
            this.m_cbo_BFZ_SKLK.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_SKLK.Location = new System.Drawing.Point(12, 34);
            this.m_cbo_BFZ_SKLK.Name = "m_cbo_BFZ_SKLK";
            this.m_cbo_BFZ_SKLK.Size = new System.Drawing.Size(82, 18);
            this.m_cbo_BFZ_SKLK.TabIndex = 16;
            this.m_cbo_BFZ_SKLK.Text = "伤口裂开";
            this.m_cbo_BFZ_SKLK.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_S
            // 
            this.m_cbo_BFZ_S.AccessibleDescription = "并发症>猝死";
            this.m_cbo_BFZ_S.AutoSize = true;
            this.m_cbo_BFZ_S.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_S.Location = new System.Drawing.Point(117, 34);
            this.m_cbo_BFZ_S.Name = "m_cbo_BFZ_S";
            this.m_cbo_BFZ_S.Size = new System.Drawing.Size(54, 18);
            this.m_cbo_BFZ_S.TabIndex = 17;
            this.m_cbo_BFZ_S.Text = "猝死";
            this.m_cbo_BFZ_S.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_HXSJ
            // 
            this.m_cbo_BFZ_HXSJ.AccessibleDescription = "并发症>呼吸衰竭";
            this.m_cbo_BFZ_HXSJ.AutoSize = true;
            this.m_cbo_BFZ_HXSJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_HXSJ.Location = new System.Drawing.Point(250, 33);
            this.m_cbo_BFZ_HXSJ.Name = "m_cbo_BFZ_HXSJ";
            this.m_cbo_BFZ_HXSJ.Size = new System.Drawing.Size(82, 18);
            this.m_cbo_BFZ_HXSJ.TabIndex = 18;
            this.m_cbo_BFZ_HXSJ.Text = "呼吸衰竭";
            this.m_cbo_BFZ_HXSJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_GZ
            // 
            this.m_cbo_BFZ_GZ.AccessibleDescription = "并发症>骨折";
            this.m_cbo_BFZ_GZ.AutoSize = true;
            this.m_cbo_BFZ_GZ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_GZ.Location = new System.Drawing.Point(355, 31);
            this.m_cbo_BFZ_GZ.Name = "m_cbo_BFZ_GZ";
            this.m_cbo_BFZ_GZ.Size = new System.Drawing.Size(54, 18);
            this.m_cbo_BFZ_GZ.TabIndex = 19;
            this.m_cbo_BFZ_GZ.Text = "骨折";
            this.m_cbo_BFZ_GZ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_SLDXWL
            // 
            this.m_cbo_BFZ_SLDXWL.AccessibleDescription = "并发症>生理代谢紊乱";
            this.m_cbo_BFZ_SLDXWL.AutoSize = true;
            this.m_cbo_BFZ_SLDXWL.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_SLDXWL.Location = new System.Drawing.Point(12, 61);
            this.m_cbo_BFZ_SLDXWL.Name = "m_cbo_BFZ_SLDXWL";
            this.m_cbo_BFZ_SLDXWL.Size = new System.Drawing.Size(110, 18);
            this.m_cbo_BFZ_SLDXWL.TabIndex = 20;
            this.m_cbo_BFZ_SLDXWL.Text = "生理代谢紊乱";
            this.m_cbo_BFZ_SLDXWL.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_FBGR
            // 
            this.m_cbo_BFZ_FBGR.AccessibleDescription = "并发症>肺部感染";
            this.m_cbo_BFZ_FBGR.AutoSize = true;
            this.m_cbo_BFZ_FBGR.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_FBGR.Location = new System.Drawing.Point(250, 59);
            this.m_cbo_BFZ_FBGR.Name = "m_cbo_BFZ_FBGR";
            this.m_cbo_BFZ_FBGR.Size = new System.Drawing.Size(82, 18);
            this.m_cbo_BFZ_FBGR.TabIndex = 21;
            this.m_cbo_BFZ_FBGR.Text = "肺部感染";
            this.m_cbo_BFZ_FBGR.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_RGQDYWTC
            // 
            this.m_cbo_BFZ_RGQDYWTC.AccessibleDescription = "并发症>人工气道意外脱出";
            this.m_cbo_BFZ_RGQDYWTC.AutoSize = true;
            this.m_cbo_BFZ_RGQDYWTC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_RGQDYWTC.Location = new System.Drawing.Point(250, 85);
            this.m_cbo_BFZ_RGQDYWTC.Name = "m_cbo_BFZ_RGQDYWTC";
            this.m_cbo_BFZ_RGQDYWTC.Size = new System.Drawing.Size(138, 18);
            this.m_cbo_BFZ_RGQDYWTC.TabIndex = 22;
            this.m_cbo_BFZ_RGQDYWTC.Text = "人工气道意外脱出";
            this.m_cbo_BFZ_RGQDYWTC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_CSSLS
            // 
            this.m_cbo_BFZ_CSSLS.AccessibleDescription = "并发症>医源性意外穿刺伤或撕裂伤";
            this.m_cbo_BFZ_CSSLS.AutoSize = true;
            this.m_cbo_BFZ_CSSLS.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_CSSLS.Location = new System.Drawing.Point(12, 88);
            this.m_cbo_BFZ_CSSLS.Name = "m_cbo_BFZ_CSSLS";
            this.m_cbo_BFZ_CSSLS.Size = new System.Drawing.Size(194, 18);
            this.m_cbo_BFZ_CSSLS.TabIndex = 21;
            this.m_cbo_BFZ_CSSLS.Text = "医源性意外穿刺伤或撕裂伤";
            this.m_cbo_BFZ_CSSLS.UseVisualStyleBackColor = true;
            // 
            // m_cbo_BFZ_SJMZGTC
            // 
            this.m_cbo_BFZ_SJMZGTC.AccessibleDescription = "并发症>深静脉置管脱出";
            this.m_cbo_BFZ_SJMZGTC.AutoSize = true;
            this.m_cbo_BFZ_SJMZGTC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_BFZ_SJMZGTC.Location = new System.Drawing.Point(12, 115);
            this.m_cbo_BFZ_SJMZGTC.Name = "m_cbo_BFZ_SJMZGTC";
            this.m_cbo_BFZ_SJMZGTC.Size = new System.Drawing.Size(124, 18);
            this.m_cbo_BFZ_SJMZGTC.TabIndex = 21;
            this.m_cbo_BFZ_SJMZGTC.Text = "深静脉置管脱出";
            this.m_cbo_BFZ_SJMZGTC.UseVisualStyleBackColor = true;
            // 
            // frmAssist_2012New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(455, 145);
            this.Controls.Add(this.m_btnBFZ);
            this.Controls.Add(this.m_cbo_BFZ_FSS);
            this.Controls.Add(this.m_cbo_BFZ_SJMXS);
            this.Controls.Add(this.m_cbo_BFZ_RGQDYWTC);
            this.Controls.Add(this.m_cbo_BFZ_BXZ);
            this.Controls.Add(this.m_cbo_BFZ_SJMZGTC);
            this.Controls.Add(this.m_cbo_BFZ_CSSLS);
            this.Controls.Add(this.m_cbo_BFZ_FBGR);
            this.Controls.Add(this.m_cbo_BFZ_CXHXZ);
            this.Controls.Add(this.m_cbo_BFZ_SLDXWL);
            this.Controls.Add(this.m_cbo_BFZ_SKLK);
            this.Controls.Add(this.m_cbo_BFZ_GZ);
            this.Controls.Add(this.m_cbo_BFZ_S);
            this.Controls.Add(this.m_cbo_BFZ_HXSJ);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAssist_2012New";
            this.Text = "手术并发症";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button m_btnBFZ;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_FSS;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_SJMXS;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_BXZ;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_CXHXZ;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_SKLK;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_S;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_HXSJ;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_GZ;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_SLDXWL;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_FBGR;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_RGQDYWTC;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_CSSLS;
        private System.Windows.Forms.CheckBox m_cbo_BFZ_SJMZGTC;
    }
}
