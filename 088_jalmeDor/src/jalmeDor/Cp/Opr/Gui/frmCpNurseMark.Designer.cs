namespace jalmeDor.Cp.Opr.Gui
{
    partial class frmCpNurseMark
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
            this.lsvNurseMark = new System.Windows.Forms.ListView();
            this.colNurseWork = new System.Windows.Forms.ColumnHeader();
            this.m_cmdSignature = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.m_cmdQuit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsvNurseMark
            // 
            this.lsvNurseMark.CheckBoxes = true;
            this.lsvNurseMark.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNurseWork});
            this.lsvNurseMark.FullRowSelect = true;
            this.lsvNurseMark.GridLines = true;
            this.lsvNurseMark.Location = new System.Drawing.Point(12, 12);
            this.lsvNurseMark.MultiSelect = false;
            this.lsvNurseMark.Name = "lsvNurseMark";
            this.lsvNurseMark.Size = new System.Drawing.Size(553, 404);
            this.lsvNurseMark.TabIndex = 8;
            this.lsvNurseMark.UseCompatibleStateImageBehavior = false;
            this.lsvNurseMark.View = System.Windows.Forms.View.Details;
            this.lsvNurseMark.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvNurseMark_ItemCheck);
            this.lsvNurseMark.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvNurseMark_ItemChecked);
            // 
            // colNurseWork
            // 
            this.colNurseWork.Text = "护理工作";
            this.colNurseWork.Width = 541;
            // 
            // m_cmdSignature
            // 
            this.m_cmdSignature.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSignature.Location = new System.Drawing.Point(580, 51);
            this.m_cmdSignature.Name = "m_cmdSignature";
            this.m_cmdSignature.Size = new System.Drawing.Size(94, 37);
            this.m_cmdSignature.TabIndex = 9;
            this.m_cmdSignature.Text = "签  名";
            this.m_cmdSignature.UseVisualStyleBackColor = true;
            this.m_cmdSignature.Click += new System.EventHandler(this.m_cmdSignature_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(580, 119);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(94, 37);
            this.button2.TabIndex = 10;
            this.button2.Text = "全  选";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // m_cmdQuit
            // 
            this.m_cmdQuit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQuit.Location = new System.Drawing.Point(580, 186);
            this.m_cmdQuit.Name = "m_cmdQuit";
            this.m_cmdQuit.Size = new System.Drawing.Size(94, 37);
            this.m_cmdQuit.TabIndex = 11;
            this.m_cmdQuit.Text = "退  出";
            this.m_cmdQuit.UseVisualStyleBackColor = true;
            this.m_cmdQuit.Click += new System.EventHandler(this.m_cmdQuit_Click);
            // 
            // frmCpNurseMark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 430);
            this.Controls.Add(this.m_cmdQuit);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.m_cmdSignature);
            this.Controls.Add(this.lsvNurseMark);
            this.MaximizeBox = false;
            this.Name = "frmCpNurseMark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "护理工作签名";
            this.Load += new System.EventHandler(this.frmCpNurseMark_Load);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ListView lsvNurseMark;
        private System.Windows.Forms.ColumnHeader colNurseWork;
        private System.Windows.Forms.Button m_cmdSignature;
        private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button m_cmdQuit;
    }
}
