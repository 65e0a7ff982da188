namespace jalmeDor.Opd.Call.Led.Gui
{
    partial class frmLCDScreen_HY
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLCDScreen_HY));
            this.pnlTopLeft = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.m_lblBottomTipText = new System.Windows.Forms.Label();
            this.pnlMiddle01 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_lblCallPat01 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.m_tmrScroller = new System.Windows.Forms.Timer(this.components);
            this.pnlTopRight = new System.Windows.Forms.Panel();
            this.pnlMiddle02 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_lblCallPat02 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_tmrScroller_call = new System.Windows.Forms.Timer(this.components);
            this.m_objRoom = new jalmeDor.Opd.Call.Led.Gui.ucDocRoom();
            this.pnlMiddle03 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_lblCallPat03 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pnlBottom.SuspendLayout();
            this.pnlMiddle01.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlMiddle02.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlMiddle03.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopLeft
            // 
            this.pnlTopLeft.BackColor = System.Drawing.Color.Azure;
            this.pnlTopLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.pnlTopLeft.Size = new System.Drawing.Size(845, 432);
            this.pnlTopLeft.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBottom.BackgroundImage")));
            this.pnlBottom.Controls.Add(this.m_lblBottomTipText);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Font = new System.Drawing.Font("楷体_GB2312", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlBottom.ForeColor = System.Drawing.Color.Coral;
            this.pnlBottom.Location = new System.Drawing.Point(0, 699);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1265, 51);
            this.pnlBottom.TabIndex = 1;
            this.pnlBottom.Visible = false;
            // 
            // m_lblBottomTipText
            // 
            this.m_lblBottomTipText.AutoSize = true;
            this.m_lblBottomTipText.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBottomTipText.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblBottomTipText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.m_lblBottomTipText.Location = new System.Drawing.Point(632, 1);
            this.m_lblBottomTipText.Name = "m_lblBottomTipText";
            this.m_lblBottomTipText.Size = new System.Drawing.Size(0, 55);
            this.m_lblBottomTipText.TabIndex = 0;
            this.m_lblBottomTipText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMiddle01
            // 
            this.pnlMiddle01.Controls.Add(this.panel1);
            this.pnlMiddle01.Controls.Add(this.panel2);
            this.pnlMiddle01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMiddle01.Location = new System.Drawing.Point(0, 432);
            this.pnlMiddle01.Name = "pnlMiddle01";
            this.pnlMiddle01.Size = new System.Drawing.Size(1265, 89);
            this.pnlMiddle01.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.m_lblCallPat01);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1263, 89);
            this.panel1.TabIndex = 1;
            // 
            // m_lblCallPat01
            // 
            this.m_lblCallPat01.AutoSize = true;
            this.m_lblCallPat01.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCallPat01.Font = new System.Drawing.Font("楷体_GB2312", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblCallPat01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.m_lblCallPat01.Location = new System.Drawing.Point(22, 4);
            this.m_lblCallPat01.Name = "m_lblCallPat01";
            this.m_lblCallPat01.Size = new System.Drawing.Size(0, 80);
            this.m_lblCallPat01.TabIndex = 1;
            this.m_lblCallPat01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(1263, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 89);
            this.panel2.TabIndex = 3;
            // 
            // m_tmrRefresh
            // 
            this.m_tmrRefresh.Interval = 10000;
            this.m_tmrRefresh.Tick += new System.EventHandler(this.m_tmrRefresh_Tick);
            // 
            // m_tmrScroller
            // 
            this.m_tmrScroller.Interval = 1000;
            this.m_tmrScroller.Tick += new System.EventHandler(this.m_tmrScroller_Tick);
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTopRight.Location = new System.Drawing.Point(845, 0);
            this.pnlTopRight.Name = "pnlTopRight";
            this.pnlTopRight.Size = new System.Drawing.Size(420, 432);
            this.pnlTopRight.TabIndex = 4;
            // 
            // pnlMiddle02
            // 
            this.pnlMiddle02.Controls.Add(this.panel5);
            this.pnlMiddle02.Controls.Add(this.panel4);
            this.pnlMiddle02.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMiddle02.Location = new System.Drawing.Point(0, 521);
            this.pnlMiddle02.Name = "pnlMiddle02";
            this.pnlMiddle02.Size = new System.Drawing.Size(1265, 89);
            this.pnlMiddle02.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.m_lblCallPat02);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1263, 89);
            this.panel5.TabIndex = 1;
            // 
            // m_lblCallPat02
            // 
            this.m_lblCallPat02.AutoSize = true;
            this.m_lblCallPat02.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCallPat02.Font = new System.Drawing.Font("楷体_GB2312", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblCallPat02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.m_lblCallPat02.Location = new System.Drawing.Point(22, 4);
            this.m_lblCallPat02.Name = "m_lblCallPat02";
            this.m_lblCallPat02.Size = new System.Drawing.Size(0, 80);
            this.m_lblCallPat02.TabIndex = 1;
            this.m_lblCallPat02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(1263, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(2, 89);
            this.panel4.TabIndex = 2;
            // 
            // m_tmrScroller_call
            // 
            this.m_tmrScroller_call.Interval = 1000;
            this.m_tmrScroller_call.Tick += new System.EventHandler(this.m_tmrScroller_call_Tick);
            // 
            // m_objRoom
            // 
            this.m_objRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_objRoom.Location = new System.Drawing.Point(844, 0);
            this.m_objRoom.Name = "m_objRoom";
            this.m_objRoom.Size = new System.Drawing.Size(421, 611);
            this.m_objRoom.TabIndex = 4;
            // 
            // pnlMiddle03
            // 
            this.pnlMiddle03.Controls.Add(this.panel6);
            this.pnlMiddle03.Controls.Add(this.panel7);
            this.pnlMiddle03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMiddle03.Location = new System.Drawing.Point(0, 610);
            this.pnlMiddle03.Name = "pnlMiddle03";
            this.pnlMiddle03.Size = new System.Drawing.Size(1265, 89);
            this.pnlMiddle03.TabIndex = 6;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.m_lblCallPat03);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1263, 89);
            this.panel6.TabIndex = 1;
            // 
            // m_lblCallPat03
            // 
            this.m_lblCallPat03.AutoSize = true;
            this.m_lblCallPat03.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCallPat03.Font = new System.Drawing.Font("楷体_GB2312", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblCallPat03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.m_lblCallPat03.Location = new System.Drawing.Point(22, 4);
            this.m_lblCallPat03.Name = "m_lblCallPat03";
            this.m_lblCallPat03.Size = new System.Drawing.Size(0, 80);
            this.m_lblCallPat03.TabIndex = 1;
            this.m_lblCallPat03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(1263, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(2, 89);
            this.panel7.TabIndex = 2;
            // 
            // frmLCDScreen_HY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1265, 750);
            this.Controls.Add(this.pnlTopLeft);
            this.Controls.Add(this.pnlTopRight);
            this.Controls.Add(this.pnlMiddle01);
            this.Controls.Add(this.pnlMiddle02);
            this.Controls.Add(this.pnlMiddle03);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLCDScreen_HY";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "分诊叫号屏";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLCDScreen_HY_FormClosing);
            this.Load += new System.EventHandler(this.frmLCDScreen_Single_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlMiddle01.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlMiddle02.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlMiddle03.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region <控件>

        private System.Windows.Forms.Panel pnlTopLeft;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlMiddle01;
        private System.Windows.Forms.Timer m_tmrRefresh;
        private System.Windows.Forms.Label m_lblBottomTipText;
        private System.Windows.Forms.Timer m_tmrScroller;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label m_lblCallPat01;
        private ucDocRoom m_objRoom;
        private System.Windows.Forms.Panel pnlTopRight;
        private System.Windows.Forms.Panel pnlMiddle02;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label m_lblCallPat02;
        private System.Windows.Forms.Timer m_tmrScroller_call;
        private System.Windows.Forms.Panel pnlMiddle03;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label m_lblCallPat03;
        private System.Windows.Forms.Panel panel7;
        
        #endregion
    }
}
