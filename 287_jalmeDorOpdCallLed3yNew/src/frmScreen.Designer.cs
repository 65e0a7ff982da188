namespace jalmeDor.Opd.Call.Led_3y_New
{
    partial class frmScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScreen));
            this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.mBGWorker = new System.ComponentModel.BackgroundWorker();
            this.NotifyIconManage = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_menuManage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.rollTimer = new System.Windows.Forms.Timer(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.labshijian = new System.Windows.Forms.Label();
            this.shijianxingqi = new System.Windows.Forms.Label();
            this.labshijiannian = new System.Windows.Forms.Label();
            this.labzhenqu = new System.Windows.Forms.Label();
            this.labelzhenqu1 = new System.Windows.Forms.Label();
            this.labelriqi = new System.Windows.Forms.Label();
            this.labelxingqi = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ucDoctorDiagnosis1_01 = new jalmeDor.Opd.Call.Led_3y_New.ucDoctorDiagnosis();
            this.m_menuManage.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // RefreshTimer
            // 
            this.RefreshTimer.Interval = 1000;
            this.RefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // 
            // mBGWorker
            // 
            this.mBGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.mBGWorker_DoWork);
            this.mBGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.mBGWorker_ProgressChanged);
            this.mBGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.mBGWorker_RunWorkerCompleted);
            // 
            // NotifyIconManage
            // 
            this.NotifyIconManage.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.NotifyIconManage.BalloonTipText = "门诊集中加号电子屏";
            this.NotifyIconManage.BalloonTipTitle = "示例医院";
            this.NotifyIconManage.ContextMenuStrip = this.m_menuManage;
            this.NotifyIconManage.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIconManage.Icon")));
            this.NotifyIconManage.Text = "门诊集中加号电子屏程序";
            this.NotifyIconManage.Visible = true;
            // 
            // m_menuManage
            // 
            this.m_menuManage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem2,
            this.toolStripSeparator2,
            this.toolStripMenuItem3});
            this.m_menuManage.Name = "m_menuManage";
            this.m_menuManage.Size = new System.Drawing.Size(141, 82);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItem1.Text = "手动刷新(&R)";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItem2.Text = "属性设置(&S)";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(137, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItem3.Text = "退出程序(&E)";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // rollTimer
            // 
            this.rollTimer.Interval = 1000;
            this.rollTimer.Tick += new System.EventHandler(this.rollTimer_Tick);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.labshijian);
            this.panel6.Controls.Add(this.shijianxingqi);
            this.panel6.Controls.Add(this.labshijiannian);
            this.panel6.Controls.Add(this.labzhenqu);
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1213, 70);
            this.panel6.TabIndex = 14;
            // 
            // labshijian
            // 
            this.labshijian.AutoSize = true;
            this.labshijian.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labshijian.Location = new System.Drawing.Point(1103, 28);
            this.labshijian.Name = "labshijian";
            this.labshijian.Size = new System.Drawing.Size(85, 28);
            this.labshijian.TabIndex = 10;
            this.labshijian.Text = "label27";
            // 
            // shijianxingqi
            // 
            this.shijianxingqi.AutoSize = true;
            this.shijianxingqi.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.shijianxingqi.Location = new System.Drawing.Point(1000, 28);
            this.shijianxingqi.Name = "shijianxingqi";
            this.shijianxingqi.Size = new System.Drawing.Size(85, 28);
            this.shijianxingqi.TabIndex = 9;
            this.shijianxingqi.Text = "label27";
            // 
            // labshijiannian
            // 
            this.labshijiannian.AutoSize = true;
            this.labshijiannian.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labshijiannian.Location = new System.Drawing.Point(899, 28);
            this.labshijiannian.Name = "labshijiannian";
            this.labshijiannian.Size = new System.Drawing.Size(85, 28);
            this.labshijiannian.TabIndex = 8;
            this.labshijiannian.Text = "label27";
            // 
            // labzhenqu
            // 
            this.labzhenqu.AutoSize = true;
            this.labzhenqu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labzhenqu.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labzhenqu.Location = new System.Drawing.Point(35, 16);
            this.labzhenqu.Name = "labzhenqu";
            this.labzhenqu.Size = new System.Drawing.Size(134, 42);
            this.labzhenqu.TabIndex = 7;
            this.labzhenqu.Text = "label26";
            // 
            // labelzhenqu1
            // 
            this.labelzhenqu1.AutoSize = true;
            this.labelzhenqu1.BackColor = System.Drawing.Color.Transparent;
            this.labelzhenqu1.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelzhenqu1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(150)))));
            this.labelzhenqu1.Location = new System.Drawing.Point(80, 9);
            this.labelzhenqu1.Name = "labelzhenqu1";
            this.labelzhenqu1.Size = new System.Drawing.Size(106, 39);
            this.labelzhenqu1.TabIndex = 0;
            this.labelzhenqu1.Text = "label1";
            // 
            // labelriqi
            // 
            this.labelriqi.AutoSize = true;
            this.labelriqi.BackColor = System.Drawing.Color.Transparent;
            this.labelriqi.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelriqi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(74)))), ((int)(((byte)(105)))));
            this.labelriqi.Location = new System.Drawing.Point(1112, 19);
            this.labelriqi.Name = "labelriqi";
            this.labelriqi.Size = new System.Drawing.Size(59, 22);
            this.labelriqi.TabIndex = 1;
            this.labelriqi.Text = "label2";
            // 
            // labelxingqi
            // 
            this.labelxingqi.AutoSize = true;
            this.labelxingqi.BackColor = System.Drawing.Color.Transparent;
            this.labelxingqi.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelxingqi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(74)))), ((int)(((byte)(105)))));
            this.labelxingqi.Location = new System.Drawing.Point(1282, 19);
            this.labelxingqi.Name = "labelxingqi";
            this.labelxingqi.Size = new System.Drawing.Size(59, 22);
            this.labelxingqi.TabIndex = 2;
            this.labelxingqi.Text = "label3";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::jalmeDor.Opd.Call.Led_3y_New.Properties.Resources.分诊叫号屏_012;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.labelxingqi);
            this.panel2.Controls.Add(this.labelriqi);
            this.panel2.Controls.Add(this.labelzhenqu1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(886, 54);
            this.panel2.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(74)))), ((int)(((byte)(105)))));
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 54);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(886, 628);
            this.flowLayoutPanel1.TabIndex = 5;
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            // 
            // ucDoctorDiagnosis1_01
            // 
            this.ucDoctorDiagnosis1_01.BackColor = System.Drawing.Color.Transparent;
            this.ucDoctorDiagnosis1_01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDoctorDiagnosis1_01.BackgroundImage")));
            this.ucDoctorDiagnosis1_01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ucDoctorDiagnosis1_01.DataVO = null;
            this.ucDoctorDiagnosis1_01.Location = new System.Drawing.Point(72, 140);
            this.ucDoctorDiagnosis1_01.Name = "ucDoctorDiagnosis1_01";
            this.ucDoctorDiagnosis1_01.Size = new System.Drawing.Size(175, 425);
            this.ucDoctorDiagnosis1_01.TabIndex = 15;
            this.ucDoctorDiagnosis1_01.Tag = "uc1";
            // 
            // frmScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(886, 682);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "门诊显示屏";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmScreen_Load);
            this.m_menuManage.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker mBGWorker;
        internal System.Windows.Forms.Timer RefreshTimer;
        internal System.Windows.Forms.NotifyIcon NotifyIconManage;
        internal System.Windows.Forms.ContextMenuStrip m_menuManage;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        internal System.Windows.Forms.Timer rollTimer;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label labshijiannian;
        private System.Windows.Forms.Label labzhenqu;
        private System.Windows.Forms.Label labshijian;
        private System.Windows.Forms.Label shijianxingqi;
        internal ucDoctorDiagnosis ucDoctorDiagnosis1_01;
        private System.Windows.Forms.Label labelzhenqu1;
        private System.Windows.Forms.Label labelriqi;
        private System.Windows.Forms.Label labelxingqi;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;//使用他来进行动态添加控件
    }
}
