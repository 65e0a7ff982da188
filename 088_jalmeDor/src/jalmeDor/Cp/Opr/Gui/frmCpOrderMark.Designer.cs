namespace jalmeDor.Cp.Opr.Gui
{
    partial class frmCpOrderMark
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
            this.lsvCureMark = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.colNurseWork = new System.Windows.Forms.ColumnHeader();
            this.m_cmdSignature = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.m_cmdQuit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsvCureMark
            // 
            this.lsvCureMark.CheckBoxes = true;
            this.lsvCureMark.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.colNurseWork});
            this.lsvCureMark.FullRowSelect = true;
            this.lsvCureMark.GridLines = true;
            this.lsvCureMark.Location = new System.Drawing.Point(12, 12);
            this.lsvCureMark.MultiSelect = false;
            this.lsvCureMark.Name = "lsvCureMark";
            this.lsvCureMark.Size = new System.Drawing.Size(560, 404);
            this.lsvCureMark.TabIndex = 8;
            this.lsvCureMark.UseCompatibleStateImageBehavior = false;
            this.lsvCureMark.View = System.Windows.Forms.View.Details;
            this.lsvCureMark.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvCureMark_ItemCheck);
            this.lsvCureMark.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvCureMark_ItemChecked);
            // 
            // colNurseWork
            // 
            this.colNurseWork.Text = "医嘱分类名称";
            this.colNurseWork.Width = 299;
            // 
            // m_cmdSignature
            // 
            this.m_cmdSignature.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSignature.Location = new System.Drawing.Point(583, 51);
            this.m_cmdSignature.Name = "m_cmdSignature";
            this.m_cmdSignature.Size = new System.Drawing.Size(94, 37);
            this.m_cmdSignature.TabIndex = 9;
            this.m_cmdSignature.Text = "补  签";
            this.m_cmdSignature.UseVisualStyleBackColor = true;
            this.m_cmdSignature.Click += new System.EventHandler(this.m_cmdSignature_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(583, 119);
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
            this.m_cmdQuit.Location = new System.Drawing.Point(583, 186);
            this.m_cmdQuit.Name = "m_cmdQuit";
            this.m_cmdQuit.Size = new System.Drawing.Size(94, 37);
            this.m_cmdQuit.TabIndex = 11;
            this.m_cmdQuit.Text = "退  出";
            this.m_cmdQuit.UseVisualStyleBackColor = true;
            this.m_cmdQuit.Click += new System.EventHandler(this.m_cmdQuit_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "医嘱名称";
            this.columnHeader1.Width = 237;
            // 
            // frmCpOrderMark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 431);
            this.Controls.Add(this.m_cmdQuit);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.m_cmdSignature);
            this.Controls.Add(this.lsvCureMark);
            this.Name = "frmCpOrderMark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "临床路径医嘱分类补签名";
            this.Load += new System.EventHandler(this.frmCpNurseMark_Load);
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.ListView lsvCureMark;
        private System.Windows.Forms.ColumnHeader colNurseWork;
        private System.Windows.Forms.Button m_cmdSignature;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button m_cmdQuit;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
