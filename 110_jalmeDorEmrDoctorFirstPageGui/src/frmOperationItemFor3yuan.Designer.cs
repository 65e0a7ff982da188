namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmOperationItemFor3yuan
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_plSSJSH = new System.Windows.Forms.Panel();
            this.m_plSHJTGR = new System.Windows.Forms.Panel();
            this.m_rdbSHCG14TFSGR = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.m_rdbSH5TFSGR = new System.Windows.Forms.RadioButton();
            this.m_rdbSH10TFSGR = new System.Windows.Forms.RadioButton();
            this.m_rdbSH14TFSGR = new System.Windows.Forms.RadioButton();
            this.m_rdbSH3TFSGR = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_rdbSH7TFSGR = new System.Windows.Forms.RadioButton();
            this.m_plSHYGR = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.m_rdbSHYGR = new System.Windows.Forms.RadioButton();
            this.m_rdbSQYGR = new System.Windows.Forms.RadioButton();
            this.m_plSSXFFSZLSFCG = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.m_rdbSSXFFSZLSFCG_N = new System.Windows.Forms.RadioButton();
            this.m_rdbSSXFFSZLSFCG_Y = new System.Windows.Forms.RadioButton();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_plSFSJBYXJC = new System.Windows.Forms.Panel();
            this.m_rdbSFSJBYXJC_N = new System.Windows.Forms.RadioButton();
            this.m_rdbSFSJBYXJC_Y = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.m_plSSJSH.SuspendLayout();
            this.m_plSHJTGR.SuspendLayout();
            this.m_plSHYGR.SuspendLayout();
            this.m_plSSXFFSZLSFCG.SuspendLayout();
            this.m_plSFSJBYXJC.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_plSSJSH
            // 
            this.m_plSSJSH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plSSJSH.Controls.Add(this.m_plSHJTGR);
            this.m_plSSJSH.Controls.Add(this.m_plSHYGR);
            this.m_plSSJSH.Location = new System.Drawing.Point(7, 7);
            this.m_plSSJSH.Name = "m_plSSJSH";
            this.m_plSSJSH.Size = new System.Drawing.Size(509, 80);
            this.m_plSSJSH.TabIndex = 0;
            // 
            // m_plSHJTGR
            // 
            this.m_plSHJTGR.AccessibleDescription = "术后有感染几天发生感染";
            this.m_plSHJTGR.Controls.Add(this.m_rdbSHCG14TFSGR);
            this.m_plSHJTGR.Controls.Add(this.label2);
            this.m_plSHJTGR.Controls.Add(this.m_rdbSH5TFSGR);
            this.m_plSHJTGR.Controls.Add(this.m_rdbSH10TFSGR);
            this.m_plSHJTGR.Controls.Add(this.m_rdbSH14TFSGR);
            this.m_plSHJTGR.Controls.Add(this.m_rdbSH3TFSGR);
            this.m_plSHJTGR.Controls.Add(this.label1);
            this.m_plSHJTGR.Controls.Add(this.m_rdbSH7TFSGR);
            this.m_plSHJTGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_plSHJTGR.Location = new System.Drawing.Point(5, 38);
            this.m_plSHJTGR.Name = "m_plSHJTGR";
            this.m_plSHJTGR.Size = new System.Drawing.Size(496, 35);
            this.m_plSHJTGR.TabIndex = 2;
            this.m_plSHJTGR.Visible = false;
            // 
            // m_rdbSHCG14TFSGR
            // 
            this.m_rdbSHCG14TFSGR.AutoSize = true;
            this.m_rdbSHCG14TFSGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSHCG14TFSGR.Location = new System.Drawing.Point(314, 10);
            this.m_rdbSHCG14TFSGR.Name = "m_rdbSHCG14TFSGR";
            this.m_rdbSHCG14TFSGR.Size = new System.Drawing.Size(65, 17);
            this.m_rdbSHCG14TFSGR.TabIndex = 8;
            this.m_rdbSHCG14TFSGR.TabStop = true;
            this.m_rdbSHCG14TFSGR.Text = "超过14";
            this.m_rdbSHCG14TFSGR.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label2.Location = new System.Drawing.Point(386, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "）天发生感染";
            // 
            // m_rdbSH5TFSGR
            // 
            this.m_rdbSH5TFSGR.AutoSize = true;
            this.m_rdbSH5TFSGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSH5TFSGR.Location = new System.Drawing.Point(89, 10);
            this.m_rdbSH5TFSGR.Name = "m_rdbSH5TFSGR";
            this.m_rdbSH5TFSGR.Size = new System.Drawing.Size(46, 17);
            this.m_rdbSH5TFSGR.TabIndex = 6;
            this.m_rdbSH5TFSGR.TabStop = true;
            this.m_rdbSH5TFSGR.Text = "4-5";
            this.m_rdbSH5TFSGR.UseVisualStyleBackColor = true;
            // 
            // m_rdbSH10TFSGR
            // 
            this.m_rdbSH10TFSGR.AutoSize = true;
            this.m_rdbSH10TFSGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSH10TFSGR.Location = new System.Drawing.Point(193, 10);
            this.m_rdbSH10TFSGR.Name = "m_rdbSH10TFSGR";
            this.m_rdbSH10TFSGR.Size = new System.Drawing.Size(53, 17);
            this.m_rdbSH10TFSGR.TabIndex = 7;
            this.m_rdbSH10TFSGR.TabStop = true;
            this.m_rdbSH10TFSGR.Text = "7-10";
            this.m_rdbSH10TFSGR.UseVisualStyleBackColor = true;
            // 
            // m_rdbSH14TFSGR
            // 
            this.m_rdbSH14TFSGR.AutoSize = true;
            this.m_rdbSH14TFSGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSH14TFSGR.Location = new System.Drawing.Point(249, 10);
            this.m_rdbSH14TFSGR.Name = "m_rdbSH14TFSGR";
            this.m_rdbSH14TFSGR.Size = new System.Drawing.Size(60, 17);
            this.m_rdbSH14TFSGR.TabIndex = 5;
            this.m_rdbSH14TFSGR.TabStop = true;
            this.m_rdbSH14TFSGR.Text = "10-14";
            this.m_rdbSH14TFSGR.UseVisualStyleBackColor = true;
            // 
            // m_rdbSH3TFSGR
            // 
            this.m_rdbSH3TFSGR.AutoSize = true;
            this.m_rdbSH3TFSGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSH3TFSGR.Location = new System.Drawing.Point(56, 10);
            this.m_rdbSH3TFSGR.Name = "m_rdbSH3TFSGR";
            this.m_rdbSH3TFSGR.Size = new System.Drawing.Size(32, 17);
            this.m_rdbSH3TFSGR.TabIndex = 3;
            this.m_rdbSH3TFSGR.TabStop = true;
            this.m_rdbSH3TFSGR.Text = "3";
            this.m_rdbSH3TFSGR.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label1.Location = new System.Drawing.Point(4, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "术后（";
            // 
            // m_rdbSH7TFSGR
            // 
            this.m_rdbSH7TFSGR.AutoSize = true;
            this.m_rdbSH7TFSGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSH7TFSGR.Location = new System.Drawing.Point(144, 10);
            this.m_rdbSH7TFSGR.Name = "m_rdbSH7TFSGR";
            this.m_rdbSH7TFSGR.Size = new System.Drawing.Size(46, 17);
            this.m_rdbSH7TFSGR.TabIndex = 4;
            this.m_rdbSH7TFSGR.TabStop = true;
            this.m_rdbSH7TFSGR.Text = "6-7";
            this.m_rdbSH7TFSGR.UseVisualStyleBackColor = true;
            // 
            // m_plSHYGR
            // 
            this.m_plSHYGR.AccessibleDescription = "手术结束后超过120小时内停止预防性抗菌药物:";
            this.m_plSHYGR.Controls.Add(this.label4);
            this.m_plSHYGR.Controls.Add(this.m_rdbSHYGR);
            this.m_plSHYGR.Controls.Add(this.m_rdbSQYGR);
            this.m_plSHYGR.Location = new System.Drawing.Point(6, 5);
            this.m_plSHYGR.Name = "m_plSHYGR";
            this.m_plSHYGR.Size = new System.Drawing.Size(496, 32);
            this.m_plSHYGR.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label4.Location = new System.Drawing.Point(4, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(282, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "手术结束后超过120小时内停止预防性抗菌药物:";
            // 
            // m_rdbSHYGR
            // 
            this.m_rdbSHYGR.AccessibleDescription = "手术结束后超过120小时内停止预防性抗菌药物>>术后有感染";
            this.m_rdbSHYGR.AutoSize = true;
            this.m_rdbSHYGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSHYGR.Location = new System.Drawing.Point(382, 8);
            this.m_rdbSHYGR.Name = "m_rdbSHYGR";
            this.m_rdbSHYGR.Size = new System.Drawing.Size(90, 17);
            this.m_rdbSHYGR.TabIndex = 1;
            this.m_rdbSHYGR.TabStop = true;
            this.m_rdbSHYGR.Text = "术后有感染";
            this.m_rdbSHYGR.UseVisualStyleBackColor = true;
            this.m_rdbSHYGR.CheckedChanged += new System.EventHandler(this.m_btnSHYGR_CheckedChanged);
            // 
            // m_rdbSQYGR
            // 
            this.m_rdbSQYGR.AccessibleDescription = "手术结束后超过120小时内停止预防性抗菌药物>>术前有感染";
            this.m_rdbSQYGR.AutoSize = true;
            this.m_rdbSQYGR.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSQYGR.Location = new System.Drawing.Point(289, 8);
            this.m_rdbSQYGR.Name = "m_rdbSQYGR";
            this.m_rdbSQYGR.Size = new System.Drawing.Size(90, 17);
            this.m_rdbSQYGR.TabIndex = 0;
            this.m_rdbSQYGR.TabStop = true;
            this.m_rdbSQYGR.Text = "术前有感染";
            this.m_rdbSQYGR.UseVisualStyleBackColor = true;
            // 
            // m_plSSXFFSZLSFCG
            // 
            this.m_plSSXFFSZLSFCG.AccessibleDescription = "实施心肺复苏治疗是否成功";
            this.m_plSSXFFSZLSFCG.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plSSXFFSZLSFCG.Controls.Add(this.label3);
            this.m_plSSXFFSZLSFCG.Controls.Add(this.m_rdbSSXFFSZLSFCG_N);
            this.m_plSSXFFSZLSFCG.Controls.Add(this.m_rdbSSXFFSZLSFCG_Y);
            this.m_plSSXFFSZLSFCG.Location = new System.Drawing.Point(7, 97);
            this.m_plSSXFFSZLSFCG.Name = "m_plSSXFFSZLSFCG";
            this.m_plSSXFFSZLSFCG.Size = new System.Drawing.Size(267, 40);
            this.m_plSSXFFSZLSFCG.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label3.Location = new System.Drawing.Point(12, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "实施心肺复苏治疗是否成功:";
            // 
            // m_rdbSSXFFSZLSFCG_N
            // 
            this.m_rdbSSXFFSZLSFCG_N.AccessibleDescription = "实施心肺复苏治疗是否成功>>否";
            this.m_rdbSSXFFSZLSFCG_N.AutoSize = true;
            this.m_rdbSSXFFSZLSFCG_N.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSSXFFSZLSFCG_N.Location = new System.Drawing.Point(225, 10);
            this.m_rdbSSXFFSZLSFCG_N.Name = "m_rdbSSXFFSZLSFCG_N";
            this.m_rdbSSXFFSZLSFCG_N.Size = new System.Drawing.Size(38, 17);
            this.m_rdbSSXFFSZLSFCG_N.TabIndex = 1;
            this.m_rdbSSXFFSZLSFCG_N.TabStop = true;
            this.m_rdbSSXFFSZLSFCG_N.Text = "否";
            this.m_rdbSSXFFSZLSFCG_N.UseVisualStyleBackColor = true;
            // 
            // m_rdbSSXFFSZLSFCG_Y
            // 
            this.m_rdbSSXFFSZLSFCG_Y.AccessibleDescription = "实施心肺复苏治疗是否成功>>是";
            this.m_rdbSSXFFSZLSFCG_Y.AutoSize = true;
            this.m_rdbSSXFFSZLSFCG_Y.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSSXFFSZLSFCG_Y.Location = new System.Drawing.Point(185, 10);
            this.m_rdbSSXFFSZLSFCG_Y.Name = "m_rdbSSXFFSZLSFCG_Y";
            this.m_rdbSSXFFSZLSFCG_Y.Size = new System.Drawing.Size(38, 17);
            this.m_rdbSSXFFSZLSFCG_Y.TabIndex = 0;
            this.m_rdbSSXFFSZLSFCG_Y.TabStop = true;
            this.m_rdbSSXFFSZLSFCG_Y.Text = "是";
            this.m_rdbSSXFFSZLSFCG_Y.UseVisualStyleBackColor = true;
            // 
            // m_btnSave
            // 
            this.m_btnSave.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_btnSave.Location = new System.Drawing.Point(415, 144);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(100, 40);
            this.m_btnSave.TabIndex = 3;
            this.m_btnSave.Text = "确  定";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // m_plSFSJBYXJC
            // 
            this.m_plSFSJBYXJC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plSFSJBYXJC.Controls.Add(this.m_rdbSFSJBYXJC_N);
            this.m_plSFSJBYXJC.Controls.Add(this.m_rdbSFSJBYXJC_Y);
            this.m_plSFSJBYXJC.Controls.Add(this.label5);
            this.m_plSFSJBYXJC.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_plSFSJBYXJC.Location = new System.Drawing.Point(280, 96);
            this.m_plSFSJBYXJC.Name = "m_plSFSJBYXJC";
            this.m_plSFSJBYXJC.Size = new System.Drawing.Size(236, 40);
            this.m_plSFSJBYXJC.TabIndex = 4;
            // 
            // m_rdbSFSJBYXJC_N
            // 
            this.m_rdbSFSJBYXJC_N.AccessibleDescription = "实施心肺复苏治疗是否成功>>否";
            this.m_rdbSFSJBYXJC_N.AutoSize = true;
            this.m_rdbSFSJBYXJC_N.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSFSJBYXJC_N.Location = new System.Drawing.Point(188, 10);
            this.m_rdbSFSJBYXJC_N.Name = "m_rdbSFSJBYXJC_N";
            this.m_rdbSFSJBYXJC_N.Size = new System.Drawing.Size(38, 17);
            this.m_rdbSFSJBYXJC_N.TabIndex = 5;
            this.m_rdbSFSJBYXJC_N.TabStop = true;
            this.m_rdbSFSJBYXJC_N.Text = "否";
            this.m_rdbSFSJBYXJC_N.UseVisualStyleBackColor = true;
            // 
            // m_rdbSFSJBYXJC_Y
            // 
            this.m_rdbSFSJBYXJC_Y.AccessibleDescription = "实施心肺复苏治疗是否成功>>是";
            this.m_rdbSFSJBYXJC_Y.AutoSize = true;
            this.m_rdbSFSJBYXJC_Y.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_rdbSFSJBYXJC_Y.Location = new System.Drawing.Point(145, 10);
            this.m_rdbSFSJBYXJC_Y.Name = "m_rdbSFSJBYXJC_Y";
            this.m_rdbSFSJBYXJC_Y.Size = new System.Drawing.Size(38, 17);
            this.m_rdbSFSJBYXJC_Y.TabIndex = 4;
            this.m_rdbSFSJBYXJC_Y.TabStop = true;
            this.m_rdbSFSJBYXJC_Y.Text = "是";
            this.m_rdbSFSJBYXJC_Y.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label5.Location = new System.Drawing.Point(10, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "是否送检病原学检查:";
            // 
            // frmOperationItemFor3yuan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 194);
            this.Controls.Add(this.m_plSFSJBYXJC);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_plSSXFFSZLSFCG);
            this.Controls.Add(this.m_plSSJSH);
            this.MaximizeBox = false;
            this.Name = "frmOperationItemFor3yuan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.m_plSSJSH.ResumeLayout(false);
            this.m_plSHJTGR.ResumeLayout(false);
            this.m_plSHJTGR.PerformLayout();
            this.m_plSHYGR.ResumeLayout(false);
            this.m_plSHYGR.PerformLayout();
            this.m_plSSXFFSZLSFCG.ResumeLayout(false);
            this.m_plSSXFFSZLSFCG.PerformLayout();
            this.m_plSFSJBYXJC.ResumeLayout(false);
            this.m_plSFSJBYXJC.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_plSSJSH;
        private System.Windows.Forms.RadioButton m_rdbSHCG14TFSGR;
        private System.Windows.Forms.RadioButton m_rdbSH10TFSGR;
        private System.Windows.Forms.RadioButton m_rdbSH5TFSGR;
        private System.Windows.Forms.RadioButton m_rdbSH14TFSGR;
        private System.Windows.Forms.RadioButton m_rdbSH7TFSGR;
        private System.Windows.Forms.RadioButton m_rdbSH3TFSGR;
        private System.Windows.Forms.Panel m_plSHJTGR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel m_plSHYGR;
        private System.Windows.Forms.RadioButton m_rdbSQYGR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel m_plSSXFFSZLSFCG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton m_rdbSSXFFSZLSFCG_N;
        private System.Windows.Forms.RadioButton m_rdbSSXFFSZLSFCG_Y;
        private System.Windows.Forms.Button m_btnSave;
        private System.Windows.Forms.Panel m_plSFSJBYXJC;
        private System.Windows.Forms.RadioButton m_rdbSFSJBYXJC_N;
        private System.Windows.Forms.RadioButton m_rdbSFSJBYXJC_Y;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton m_rdbSHYGR;
    }
}
